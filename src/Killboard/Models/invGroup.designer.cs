#pragma warning disable 1591

namespace Killboard.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.invGroups")]
	public partial class invGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _groupID;
		
		private System.Nullable<byte> _categoryID;
		
		private string _groupName;
		
		private string _description;
		
		private System.Nullable<short> _graphicID;
		
		private System.Nullable<bool> _useBasePrice;
		
		private System.Nullable<bool> _allowManufacture;
		
		private System.Nullable<bool> _allowRecycler;
		
		private System.Nullable<bool> _anchored;
		
		private System.Nullable<bool> _anchorable;
		
		private System.Nullable<bool> _fittableNonSingleton;
		
		private System.Nullable<bool> _published;

		private EntitySet<invType> _invTypes;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OngroupIDChanging(short value);
		partial void OngroupIDChanged();
		partial void OncategoryIDChanging(System.Nullable<byte> value);
		partial void OncategoryIDChanged();
		partial void OngroupNameChanging(string value);
		partial void OngroupNameChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OngraphicIDChanging(System.Nullable<short> value);
		partial void OngraphicIDChanged();
		partial void OnuseBasePriceChanging(System.Nullable<bool> value);
		partial void OnuseBasePriceChanged();
		partial void OnallowManufactureChanging(System.Nullable<bool> value);
		partial void OnallowManufactureChanged();
		partial void OnallowRecyclerChanging(System.Nullable<bool> value);
		partial void OnallowRecyclerChanged();
		partial void OnanchoredChanging(System.Nullable<bool> value);
		partial void OnanchoredChanged();
		partial void OnanchorableChanging(System.Nullable<bool> value);
		partial void OnanchorableChanged();
		partial void OnfittableNonSingletonChanging(System.Nullable<bool> value);
		partial void OnfittableNonSingletonChanged();
		partial void OnpublishedChanging(System.Nullable<bool> value);
		partial void OnpublishedChanged();
    #endregion

		public invGroup()
		{
			this._invTypes = new EntitySet<invType>(new Action<invType>(this.attach_invTypes), new Action<invType>(this.detach_invTypes));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short groupID
		{
			get
			{
				return this._groupID;
			}
			set
			{
				if ((this._groupID != value))
				{
					this.OngroupIDChanging(value);
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupID");
					this.OngroupIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryID", DbType="TinyInt")]
		public System.Nullable<byte> categoryID
		{
			get
			{
				return this._categoryID;
			}
			set
			{
				if ((this._categoryID != value))
				{
					this.OncategoryIDChanging(value);
					this.SendPropertyChanging();
					this._categoryID = value;
					this.SendPropertyChanged("categoryID");
					this.OncategoryIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupName", DbType="NVarChar(100)")]
		public string groupName
		{
			get
			{
				return this._groupName;
			}
			set
			{
				if ((this._groupName != value))
				{
					this.OngroupNameChanging(value);
					this.SendPropertyChanging();
					this._groupName = value;
					this.SendPropertyChanged("groupName");
					this.OngroupNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(3000)")]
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
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_graphicID", DbType="SmallInt")]
		public System.Nullable<short> graphicID
		{
			get
			{
				return this._graphicID;
			}
			set
			{
				if ((this._graphicID != value))
				{
					this.OngraphicIDChanging(value);
					this.SendPropertyChanging();
					this._graphicID = value;
					this.SendPropertyChanged("graphicID");
					this.OngraphicIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_useBasePrice", DbType="Bit")]
		public System.Nullable<bool> useBasePrice
		{
			get
			{
				return this._useBasePrice;
			}
			set
			{
				if ((this._useBasePrice != value))
				{
					this.OnuseBasePriceChanging(value);
					this.SendPropertyChanging();
					this._useBasePrice = value;
					this.SendPropertyChanged("useBasePrice");
					this.OnuseBasePriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allowManufacture", DbType="Bit")]
		public System.Nullable<bool> allowManufacture
		{
			get
			{
				return this._allowManufacture;
			}
			set
			{
				if ((this._allowManufacture != value))
				{
					this.OnallowManufactureChanging(value);
					this.SendPropertyChanging();
					this._allowManufacture = value;
					this.SendPropertyChanged("allowManufacture");
					this.OnallowManufactureChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allowRecycler", DbType="Bit")]
		public System.Nullable<bool> allowRecycler
		{
			get
			{
				return this._allowRecycler;
			}
			set
			{
				if ((this._allowRecycler != value))
				{
					this.OnallowRecyclerChanging(value);
					this.SendPropertyChanging();
					this._allowRecycler = value;
					this.SendPropertyChanged("allowRecycler");
					this.OnallowRecyclerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_anchored", DbType="Bit")]
		public System.Nullable<bool> anchored
		{
			get
			{
				return this._anchored;
			}
			set
			{
				if ((this._anchored != value))
				{
					this.OnanchoredChanging(value);
					this.SendPropertyChanging();
					this._anchored = value;
					this.SendPropertyChanged("anchored");
					this.OnanchoredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_anchorable", DbType="Bit")]
		public System.Nullable<bool> anchorable
		{
			get
			{
				return this._anchorable;
			}
			set
			{
				if ((this._anchorable != value))
				{
					this.OnanchorableChanging(value);
					this.SendPropertyChanging();
					this._anchorable = value;
					this.SendPropertyChanged("anchorable");
					this.OnanchorableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fittableNonSingleton", DbType="Bit")]
		public System.Nullable<bool> fittableNonSingleton
		{
			get
			{
				return this._fittableNonSingleton;
			}
			set
			{
				if ((this._fittableNonSingleton != value))
				{
					this.OnfittableNonSingletonChanging(value);
					this.SendPropertyChanging();
					this._fittableNonSingleton = value;
					this.SendPropertyChanged("fittableNonSingleton");
					this.OnfittableNonSingletonChanged();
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
				if ((this._published != value))
				{
					this.OnpublishedChanging(value);
					this.SendPropertyChanging();
					this._published = value;
					this.SendPropertyChanged("published");
					this.OnpublishedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invGroup_invType", Storage="_invTypes", ThisKey="groupID", OtherKey="groupID")]
		public EntitySet<invType> invTypes
		{
			get
			{
				return this._invTypes;
			}
			set
			{
				this._invTypes.Assign(value);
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_invTypes(invType entity)
		{
			this.SendPropertyChanging();
			entity.invGroup = this;
		}
		
		private void detach_invTypes(invType entity)
		{
			this.SendPropertyChanging();
			entity.invGroup = null;
		}
	}
}
#pragma warning restore 1591
