/*
 * Maps one row of dbo.eveGraphics for LINQ to SQL: a smallint key plus nullable text, flag and id
 * columns. Each column setter compares the new value with its backing field. Only on a real change
 * does it raise PropertyChanging, write the field and raise PropertyChanged naming the property.
 * The invTypes set holds the invType rows whose graphicID equals this key. Its attach and detach
 * callbacks pass each addition or removal on to the item's eveGraphic property, so the caller
 * never has to update the child by hand.
 */
#pragma warning disable 1591

namespace Killboard.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eveGraphics")]
	public class eveGraphic : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances, so PropertyChanging listeners get an empty property name and
		/// cannot tell which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _graphicID;
		
		private string _url3D;
		
		private string _urlWeb;
		
		private string _description;
		
		private System.Nullable<bool> _published;
		
		private System.Nullable<bool> _obsolete;
		
		private string _icon;
		
		private string _urlSound;
		
		private System.Nullable<short> _explosionID;
		
		/// <summary>
		/// The one-to-many side of the eveGraphic_invType association. This class keeps no
		/// foreign-key field of its own for it.
		/// </summary>
		private EntitySet<invType> _invTypes;
		
		public eveGraphic()
		{
			// Wiring the callbacks here means any item added to or removed from invTypes,
			// including through Assign, goes through attach_invTypes or detach_invTypes.
			this._invTypes = new EntitySet<invType>(new Action<invType>(this.attach_invTypes), new Action<invType>(this.detach_invTypes));
		}
		
		/// <summary>
		/// Primary key, matched by the invTypes association against graphicID in invType. Changing
		/// it here does not touch the rows already in invTypes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_graphicID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short graphicID
		{
			get
			{
				return this._graphicID;
			}
			set
			{
				if ((this._graphicID != value))
				{
					this.SendPropertyChanging();
					this._graphicID = value;
					this.SendPropertyChanged("graphicID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_url3D", DbType="VarChar(100)")]
		public string url3D
		{
			get
			{
				return this._url3D;
			}
			set
			{
				// Strings compare by value, so setting the same text again raises no events, while
				// changing null to any text does.
				if ((this._url3D != value))
				{
					this.SendPropertyChanging();
					this._url3D = value;
					this.SendPropertyChanged("url3D");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_urlWeb", DbType="VarChar(100)")]
		public string urlWeb
		{
			get
			{
				return this._urlWeb;
			}
			set
			{
				if ((this._urlWeb != value))
				{
					this.SendPropertyChanging();
					this._urlWeb = value;
					this.SendPropertyChanged("urlWeb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(1000)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_published", DbType="Bit")]
		public System.Nullable<bool> published
		{
			get
			{
				return this._published;
			}
			set
			{
				// Nullable flags compare as lifted values: null to false counts as a change and
				// raises both events, while null to null does not.
				if ((this._published != value))
				{
					this.SendPropertyChanging();
					this._published = value;
					this.SendPropertyChanged("published");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obsolete", DbType="Bit")]
		public System.Nullable<bool> obsolete
		{
			get
			{
				return this._obsolete;
			}
			set
			{
				if ((this._obsolete != value))
				{
					this.SendPropertyChanging();
					this._obsolete = value;
					this.SendPropertyChanged("obsolete");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_icon", DbType="VarChar(100)")]
		public string icon
		{
			get
			{
				return this._icon;
			}
			set
			{
				if ((this._icon != value))
				{
					this.SendPropertyChanging();
					this._icon = value;
					this.SendPropertyChanged("icon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_urlSound", DbType="VarChar(100)")]
		public string urlSound
		{
			get
			{
				return this._urlSound;
			}
			set
			{
				if ((this._urlSound != value))
				{
					this.SendPropertyChanging();
					this._urlSound = value;
					this.SendPropertyChanged("urlSound");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explosionID", DbType="SmallInt")]
		public System.Nullable<short> explosionID
		{
			get
			{
				return this._explosionID;
			}
			set
			{
				if ((this._explosionID != value))
				{
					this.SendPropertyChanging();
					this._explosionID = value;
					this.SendPropertyChanged("explosionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="eveGraphic_invType", Storage="_invTypes", ThisKey="graphicID", OtherKey="graphicID")]
		public EntitySet<invType> invTypes
		{
			get
			{
				return this._invTypes;
			}
			set
			{
				// Assign copies the given items into the existing set instead of replacing it, so
				// the attach and detach callbacks set up in the constructor keep firing.
				this._invTypes.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write, including from the callbacks below, so a tracking
		/// context can record the object's state before the change.
		/// </summary>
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Announces the change on this object, then hands the link to the item's eveGraphic
		/// property, where the item's side of the association is updated.
		/// </summary>
		private void attach_invTypes(invType entity)
		{
			this.SendPropertyChanging();
			entity.eveGraphic = this;
		}
		
		/// <summary>
		/// Clears the item's eveGraphic reference when it leaves the set, after announcing the
		/// change on this object.
		/// </summary>
		private void detach_invTypes(invType entity)
		{
			this.SendPropertyChanging();
			entity.eveGraphic = null;
		}
	}
}
#pragma warning restore 1591
