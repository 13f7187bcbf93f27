namespace Killboard.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ebs_DATADUMP")]
	public partial class KillsDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public KillsDataContext() : 
				base(CreateConnection(), mappingSource)
		{
			OnCreated();
		}
		
		public KillsDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public KillsDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public KillsDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public KillsDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<eveName> eveNames
		{
			get
			{
				return this.GetTable<eveName>();
			}
		}
		
		public System.Data.Linq.Table<ekbItemDrop> ekbItemDrops
		{
			get
			{
				return this.GetTable<ekbItemDrop>();
			}
		}
		
		public System.Data.Linq.Table<ekbPilot> ekbPilots
		{
			get
			{
				return this.GetTable<ekbPilot>();
			}
		}
		
		public System.Data.Linq.Table<mapSolarSystem> mapSolarSystems
		{
			get
			{
				return this.GetTable<mapSolarSystem>();
			}
		}
		
		public System.Data.Linq.Table<ekbAlliance> ekbAlliances
		{
			get
			{
				return this.GetTable<ekbAlliance>();
			}
		}
		
		public System.Data.Linq.Table<ekbPlayerCorp> ekbPlayerCorps
		{
			get
			{
				return this.GetTable<ekbPlayerCorp>();
			}
		}
		
		public System.Data.Linq.Table<ekbCorpView> ekbCorpViews
		{
			get
			{
				return this.GetTable<ekbCorpView>();
			}
		}
		
		public System.Data.Linq.Table<invType> invTypes
		{
			get
			{
				return this.GetTable<invType>();
			}
		}
		
		public System.Data.Linq.Table<invGroup> invGroups
		{
			get
			{
				return this.GetTable<invGroup>();
			}
		}
		
		public System.Data.Linq.Table<eveGraphic> eveGraphics
		{
			get
			{
				return this.GetTable<eveGraphic>();
			}
		}
		
		public System.Data.Linq.Table<dgmAttributeType> dgmAttributeTypes
		{
			get
			{
				return this.GetTable<dgmAttributeType>();
			}
		}
		
		public System.Data.Linq.Table<dgmTypeAttribute> dgmTypeAttributes
		{
			get
			{
				return this.GetTable<dgmTypeAttribute>();
			}
		}
		
		public System.Data.Linq.Table<dgmEffect> dgmEffects
		{
			get
			{
				return this.GetTable<dgmEffect>();
			}
		}
		
		public System.Data.Linq.Table<dgmTypeEffect> dgmTypeEffects
		{
			get
			{
				return this.GetTable<dgmTypeEffect>();
			}
		}
		
		public System.Data.Linq.Table<ekbInvolved> ekbInvolveds
		{
			get
			{
				return this.GetTable<ekbInvolved>();
			}
		}
		
		public System.Data.Linq.Table<ekbKill> ekbKills
		{
			get
			{
				return this.GetTable<ekbKill>();
			}
		}
		
		public System.Data.Linq.Table<ekbConfig> ekbConfigs
		{
			get
			{
				return this.GetTable<ekbConfig>();
			}
		}
		
		public System.Data.Linq.Table<ekbComment> ekbComments
		{
			get
			{
				return this.GetTable<ekbComment>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eveNames")]
	public partial class eveName : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _itemID;
		
		private string _itemName;
		
		private System.Nullable<byte> _categoryID;
		
		private System.Nullable<short> _groupID;
		
		private System.Nullable<short> _typeID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnitemIDChanging(int value);
    partial void OnitemIDChanged();
    partial void OnitemNameChanging(string value);
    partial void OnitemNameChanged();
    partial void OncategoryIDChanging(System.Nullable<byte> value);
    partial void OncategoryIDChanged();
    partial void OngroupIDChanging(System.Nullable<short> value);
    partial void OngroupIDChanged();
    partial void OntypeIDChanging(System.Nullable<short> value);
    partial void OntypeIDChanged();
    #endregion

        public eveName()
        {
            OnCreated();
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int itemID
		{
			get
			{
				return this._itemID;
			}
			set
			{
				if ((this._itemID != value))
				{
					this.OnitemIDChanging(value);
					this.SendPropertyChanging();
					this._itemID = value;
					this.SendPropertyChanged("itemID");
					this.OnitemIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemName", DbType="NVarChar(100)")]
		public string itemName
		{
			get
			{
				return this._itemName;
			}
			set
			{
				if ((this._itemName != value))
				{
					this.OnitemNameChanging(value);
					this.SendPropertyChanging();
					this._itemName = value;
					this.SendPropertyChanged("itemName");
					this.OnitemNameChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", DbType="SmallInt")]
		public System.Nullable<short> groupID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="SmallInt")]
		public System.Nullable<short> typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				if ((this._typeID != value))
				{
					this.OntypeIDChanging(value);
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeID");
					this.OntypeIDChanged();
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
