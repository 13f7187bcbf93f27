/*
 * Maps rows of dbo.ekbConfig to objects for LINQ to SQL. Each row holds a configuration flag, two
 * fixed-length password columns, API retrieval settings, a banner path and an optional owning
 * player corporation. Column setters skip unchanged values; otherwise they call a partial Changing
 * hook, raise PropertyChanging, store the value, raise PropertyChanged and call a Changed hook.
 * OwningCorpID and the ekbPlayerCorp reference stay in step. Assigning the reference updates the
 * nullable key and the ekbConfigs collections on both corporations, and the raw key is locked once
 * a corporation is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbConfig")]
	public partial class ekbConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is raised for every PropertyChanging
		/// event, whichever property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int ___ID;
		
		private bool _configActive;
		
		private string _PostingPassword;
		
		private string _AdminPassword;
		
		/// <summary>
		/// This and the other Nullable&lt;int&gt; fields map to nullable Int columns, so null
		/// stands for no value stored.
		/// </summary>
		private System.Nullable<int> _ApiRetrievalUser;
		
		private string _ApiRetrievalKey;
		
		private System.Nullable<int> _OwningCorpID;
		
		private string _bannerPath;
		
		private System.Nullable<int> _ApiCharacterNumber;
		
		/// <summary>
		/// Starts neither loaded nor assigned, which keeps OwningCorpID writable until a
		/// corporation is attached.
		/// </summary>
		private EntityRef<ekbPlayerCorp> _ekbPlayerCorp;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial hooks around each property change. If no part of the class gives them a
    /// body, the calls do nothing.
    /// </summary>
    partial void OnCreated();
    partial void On___IDChanging(int value);
    partial void On___IDChanged();
    partial void OnconfigActiveChanging(bool value);
    partial void OnconfigActiveChanged();
    partial void OnPostingPasswordChanging(string value);
    partial void OnPostingPasswordChanged();
    partial void OnAdminPasswordChanging(string value);
    partial void OnAdminPasswordChanged();
    partial void OnApiRetrievalUserChanging(System.Nullable<int> value);
    partial void OnApiRetrievalUserChanged();
    partial void OnApiRetrievalKeyChanging(string value);
    partial void OnApiRetrievalKeyChanged();
    partial void OnOwningCorpIDChanging(System.Nullable<int> value);
    partial void OnOwningCorpIDChanged();
    partial void OnbannerPathChanging(string value);
    partial void OnbannerPathChanged();
    partial void OnApiCharacterNumberChanging(System.Nullable<int> value);
    partial void OnApiCharacterNumberChanged();
    #endregion
		
		public ekbConfig()
		{
			this._ekbPlayerCorp = default(EntityRef<ekbPlayerCorp>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity primary key is filled in by the database on insert and read back because of
		/// AutoSync.OnInsert. It stays 0 on a new object until then.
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
		
		/// <summary>
		/// Maps to a non-null Bit column, so the flag is always true or false in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configActive", DbType="Bit NOT NULL")]
		public bool configActive
		{
			get
			{
				return this._configActive;
			}
			set
			{
				if ((this._configActive != value))
				{
					this.OnconfigActiveChanging(value);
					this.SendPropertyChanging();
					this._configActive = value;
					this.SendPropertyChanged("configActive");
					this.OnconfigActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(64) is fixed-length, so SQL Server pads shorter stored values with trailing
		/// spaces, and a value read back may differ from the one written. The setter does not trim
		/// or check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostingPassword", DbType="NChar(64) NOT NULL", CanBeNull=false)]
		public string PostingPassword
		{
			get
			{
				return this._PostingPassword;
			}
			set
			{
				if ((this._PostingPassword != value))
				{
					this.OnPostingPasswordChanging(value);
					this.SendPropertyChanging();
					this._PostingPassword = value;
					this.SendPropertyChanged("PostingPassword");
					this.OnPostingPasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// This column follows the same fixed-length, non-null rules as PostingPassword.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdminPassword", DbType="NChar(64) NOT NULL", CanBeNull=false)]
		public string AdminPassword
		{
			get
			{
				return this._AdminPassword;
			}
			set
			{
				if ((this._AdminPassword != value))
				{
					this.OnAdminPasswordChanging(value);
					this.SendPropertyChanging();
					this._AdminPassword = value;
					this.SendPropertyChanged("AdminPassword");
					this.OnAdminPasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApiRetrievalUser", DbType="Int")]
		public System.Nullable<int> ApiRetrievalUser
		{
			get
			{
				return this._ApiRetrievalUser;
			}
			set
			{
				// This is a lifted comparison on Nullable<int>: null against 5 counts as a change,
				// while null against null does not, so events fire only on a real difference.
				if ((this._ApiRetrievalUser != value))
				{
					this.OnApiRetrievalUserChanging(value);
					this.SendPropertyChanging();
					this._ApiRetrievalUser = value;
					this.SendPropertyChanged("ApiRetrievalUser");
					this.OnApiRetrievalUserChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a nullable fixed-length NChar(64) column, so a stored value may come back padded
		/// with trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApiRetrievalKey", DbType="NChar(64)")]
		public string ApiRetrievalKey
		{
			get
			{
				return this._ApiRetrievalKey;
			}
			set
			{
				if ((this._ApiRetrievalKey != value))
				{
					this.OnApiRetrievalKeyChanging(value);
					this.SendPropertyChanging();
					this._ApiRetrievalKey = value;
					this.SendPropertyChanged("ApiRetrievalKey");
					this.OnApiRetrievalKeyChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the foreign key to ekbPlayerCorp.__ID. Null means no owning corporation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwningCorpID", DbType="Int")]
		public System.Nullable<int> OwningCorpID
		{
			get
			{
				return this._OwningCorpID;
			}
			set
			{
				if ((this._OwningCorpID != value))
				{
					// Once ekbPlayerCorp is loaded or assigned, this setter throws
					// ForeignKeyReferenceAlreadyHasValueException. Assign the ekbPlayerCorp
					// property to change the owner instead.
					if (this._ekbPlayerCorp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnOwningCorpIDChanging(value);
					this.SendPropertyChanging();
					this._OwningCorpID = value;
					this.SendPropertyChanged("OwningCorpID");
					this.OnOwningCorpIDChanged();
				}
			}
		}
		
		/// <summary>
		/// This column is a nullable nvarchar(255). The setter does not enforce the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bannerPath", DbType="nvarchar(255)")]
		public string bannerPath
		{
			get
			{
				return this._bannerPath;
			}
			set
			{
				if ((this._bannerPath != value))
				{
					this.OnbannerPathChanging(value);
					this.SendPropertyChanging();
					this._bannerPath = value;
					this.SendPropertyChanged("bannerPath");
					this.OnbannerPathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApiCharacterNumber", DbType="int")]
		public System.Nullable<int> ApiCharacterNumber
		{
			get
			{
				return this._ApiCharacterNumber;
			}
			set
			{
				if ((this._ApiCharacterNumber != value))
				{
					this.OnApiCharacterNumberChanging(value);
					this.SendPropertyChanging();
					this._ApiCharacterNumber = value;
					this.SendPropertyChanged("ApiCharacterNumber");
					this.OnApiCharacterNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Associates OwningCorpID with ekbPlayerCorp.__ID. This is the supported way to change
		/// which corporation owns the configuration.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPlayerCorp_ekbConfig", Storage="_ekbPlayerCorp", ThisKey="OwningCorpID", OtherKey="__ID", IsForeignKey=true)]
		public ekbPlayerCorp ekbPlayerCorp
		{
			get
			{
				return this._ekbPlayerCorp.Entity;
			}
			set
			{
				ekbPlayerCorp previousValue = this._ekbPlayerCorp.Entity;
				// The block runs when the corporation differs or when the reference was never
				// loaded or assigned. Assigning null to an untouched reference therefore still
				// marks it as assigned.
				if (((previousValue != value) 
							|| (this._ekbPlayerCorp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ekbPlayerCorp.Entity = null;
						// Removing the config from the previous corporation's ekbConfigs first
						// keeps both sides of the relationship consistent before the new
						// corporation is attached.
						previousValue.ekbConfigs.Remove(this);
					}
					this._ekbPlayerCorp.Entity = value;
					if ((value != null))
					{
						value.ekbConfigs.Add(this);
						// The field is set directly, bypassing the OwningCorpID setter's guard,
						// which would throw at this point. A corporation with __ID 12 gives
						// OwningCorpID 12.
						this._OwningCorpID = value.__ID;
					}
					else
					{
						// Clearing the corporation sets OwningCorpID to null rather than 0,
						// because the key is nullable.
						this._OwningCorpID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ekbPlayerCorp");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This does nothing when there are no subscribers. Otherwise it reports the change with
		/// the shared empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh args naming the changed property, so PropertyChanged listeners can tell
		/// which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
