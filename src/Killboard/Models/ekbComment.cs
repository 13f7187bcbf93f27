/*
 * Maps rows of dbo.ekbComment to objects for LINQ to SQL, with one instance for each comment row
 * holding a name, text and timestamp and linked to a kill by KillID. Every column setter follows
 * the same sequence. If the value is unchanged it does nothing; otherwise it calls the partial
 * Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged and calls the
 * Changed hook. KillID and the ekbKill reference are kept in step. Assigning the reference updates
 * the key and both kills' ekbComments collections, and the raw key may change only while no kill
 * is loaded or assigned.
 */
namespace Killboard.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbComment")]
	public partial class ekbComment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging
		/// event, so listeners cannot tell from it which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int ___ID;
		
		private int _KillID;
		
		private string _Name;
		
		private string _Comment;
		
		private System.DateTime _TimeStamp;
		
		/// <summary>
		/// The default EntityRef is neither loaded nor assigned, which is what the KillID setter
		/// checks before allowing the key to change.
		/// </summary>
		private EntityRef<ekbKill> _ekbKill;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are hooks a partial class part may implement. When no part gives a body, the calls to
    /// them have no effect.
    /// </summary>
    partial void OnCreated();
    partial void On___IDChanging(int value);
    partial void On___IDChanged();
    partial void OnKillIDChanging(int value);
    partial void OnKillIDChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnCommentChanging(string value);
    partial void OnCommentChanged();
    partial void OnTimeStampChanging(System.DateTime value);
    partial void OnTimeStampChanged();
    #endregion
		
		public ekbComment()
		{
			this._ekbKill = default(EntityRef<ekbKill>);
			OnCreated();
		}
		
		/// <summary>
		/// Because the identity column is database-generated with AutoSync.OnInsert, the value is
		/// read back after an insert. Until then an unsaved comment has __ID 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[__ID]", Storage="___ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int __ID
		{
			get
			{
				return this.___ID;
			}
			set
			{
				if ((this.___ID != value))
				{
					this.On___IDChanging(value);
					this.SendPropertyChanging();
					this.___ID = value;
					this.SendPropertyChanged("__ID");
					this.On___IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KillID", DbType="Int NOT NULL")]
		public int KillID
		{
			get
			{
				return this._KillID;
			}
			set
			{
				if ((this._KillID != value))
				{
					// Once the kill reference is loaded or assigned, changing the raw key throws
					// ForeignKeyReferenceAlreadyHasValueException. Change the ekbKill property
					// instead.
					if (this._ekbKill.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnKillIDChanging(value);
					this.SendPropertyChanging();
					this._KillID = value;
					this.SendPropertyChanged("KillID");
					this.OnKillIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as required. The setter itself accepts null and
		/// performs no check against the 50-character limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", DbType="DateTime NOT NULL")]
		public System.DateTime TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				if ((this._TimeStamp != value))
				{
					this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
					this.OnTimeStampChanged();
				}
			}
		}
		
		/// <summary>
		/// Links KillID to ekbKill.__ID. Assigning here is the supported way to move a comment to
		/// another kill.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbKill_ekbComment", Storage="_ekbKill", ThisKey="KillID", OtherKey="__ID", IsForeignKey=true)]
		public ekbKill ekbKill
		{
			get
			{
				return this._ekbKill.Entity;
			}
			set
			{
				ekbKill previousValue = this._ekbKill.Entity;
				// The block also runs when the reference was never loaded or assigned. This way
				// even assigning null marks it as assigned and locks KillID.
				if (((previousValue != value) 
							|| (this._ekbKill.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The comment is detached from the old kill's collection before it is
						// attached to the new one, so it never sits in both.
						this._ekbKill.Entity = null;
						previousValue.ekbComments.Remove(this);
					}
					this._ekbKill.Entity = value;
					if ((value != null))
					{
						value.ekbComments.Add(this);
						// The key is written to the field directly, because going through the
						// KillID setter would throw now that the reference is assigned. For
						// example, a kill with __ID 7 gives KillID 7.
						this._KillID = value.__ID;
					}
					else
					{
						// Clearing the kill resets KillID to 0.
						this._KillID = default(int);
					}
					this.SendPropertyChanged("ekbKill");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, a new args object carrying the property name is built
				// for each change.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
