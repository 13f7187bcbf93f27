#pragma warning disable 1591

namespace Killboard.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbAlliances")]
	public partial class ekbAlliance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int ___ID;
		
		private string _AllianceName;
		
		private EntitySet<ekbPlayerCorp> _ekbPlayerCorps;
		
		private EntitySet<ekbInvolved> _ekbInvolveds;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void On__IDChanging(int value);
    partial void On__IDChanged();
    partial void OnAllianceNameChanging(string value);
    partial void OnAllianceNameChanged();
    #endregion
		
		public ekbAlliance()
		{
			this._ekbPlayerCorps = new EntitySet<ekbPlayerCorp>(new Action<ekbPlayerCorp>(this.attach_ekbPlayerCorps), new Action<ekbPlayerCorp>(this.detach_ekbPlayerCorps));
			this._ekbInvolveds = new EntitySet<ekbInvolved>(new Action<ekbInvolved>(this.attach_ekbInvolveds), new Action<ekbInvolved>(this.detach_ekbInvolveds));
			OnCreated();
		}
		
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
					this.On__IDChanging(value);
					this.SendPropertyChanging();
					this.___ID = value;
					this.SendPropertyChanged("__ID");
					this.On__IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllianceName", DbType="NChar(64) NOT NULL", CanBeNull=false)]
		public string AllianceName
		{
			get
			{
				return this._AllianceName;
			}
			set
			{
				if ((this._AllianceName != value))
				{
					this.OnAllianceNameChanging(value);
					this.SendPropertyChanging();
					this._AllianceName = value;
					this.SendPropertyChanged("AllianceName");
					this.OnAllianceNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbAlliance_ekbPlayerCorp", Storage="_ekbPlayerCorps", ThisKey="__ID", OtherKey="AllianceID")]
		public EntitySet<ekbPlayerCorp> ekbPlayerCorps
		{
			get
			{
				return this._ekbPlayerCorps;
			}
			set
			{
				this._ekbPlayerCorps.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbAlliance_ekbInvolved", Storage="_ekbInvolveds", ThisKey="__ID", OtherKey="AllianceID")]
		public EntitySet<ekbInvolved> ekbInvolveds
		{
			get
			{
				return this._ekbInvolveds;
			}
			set
			{
				this._ekbInvolveds.Assign(value);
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

		private void attach_ekbPlayerCorps(ekbPlayerCorp entity)
		{
			this.SendPropertyChanging();
			entity.ekbAlliance = this;
		}

		private void detach_ekbPlayerCorps(ekbPlayerCorp entity)
		{
			this.SendPropertyChanging();
			entity.ekbAlliance = null;
		}

		private void attach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.ekbAlliance = this;
		}

		private void detach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.ekbAlliance = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbPlayerCorps")]
	public partial class ekbPlayerCorp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int ___ID;
		
		private string _CorpName;
		
		private System.Nullable<int> _AllianceID;

		private EntitySet<ekbInvolved> _ekbInvolveds;
		
		private EntitySet<ekbKill> _ekbKills;
		
		private EntitySet<ekbConfig> _ekbConfigs;

		private EntityRef<ekbAlliance> _ekbAlliance;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void On__IDChanging(int value);
    partial void On__IDChanged();
    partial void OnCorpNameChanging(string value);
    partial void OnCorpNameChanged();
    partial void OnAllianceIDChanging(System.Nullable<int> value);
    partial void OnAllianceIDChanged();
    #endregion
		
		public ekbPlayerCorp()
		{
			this._ekbInvolveds = new EntitySet<ekbInvolved>(new Action<ekbInvolved>(this.attach_ekbInvolveds), new Action<ekbInvolved>(this.detach_ekbInvolveds));
			this._ekbKills = new EntitySet<ekbKill>(new Action<ekbKill>(this.attach_ekbKills), new Action<ekbKill>(this.detach_ekbKills));
			this._ekbConfigs = new EntitySet<ekbConfig>(new Action<ekbConfig>(this.attach_ekbConfigs), new Action<ekbConfig>(this.detach_ekbConfigs));
			this._ekbAlliance = default(EntityRef<ekbAlliance>);
			OnCreated();
		}
		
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
					this.On__IDChanging(value);
					this.SendPropertyChanging();
					this.___ID = value;
					this.SendPropertyChanged("__ID");
					this.On__IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorpName", DbType="NVarChar(100)")]
		public string CorpName
		{
			get
			{
				return this._CorpName;
			}
			set
			{
				if ((this._CorpName != value))
				{
					this.OnCorpNameChanging(value);
					this.SendPropertyChanging();
					this._CorpName = value;
					this.SendPropertyChanged("CorpName");
					this.OnCorpNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllianceID", DbType="Int")]
		public System.Nullable<int> AllianceID
		{
			get
			{
				return this._AllianceID;
			}
			set
			{
				if ((this._AllianceID != value))
				{
					if (this._ekbAlliance.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAllianceIDChanging(value);
					this.SendPropertyChanging();
					this._AllianceID = value;
					this.SendPropertyChanged("AllianceID");
					this.OnAllianceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPlayerCorp_ekbInvolved", Storage="_ekbInvolveds", ThisKey="__ID", OtherKey="CorpID")]
		public EntitySet<ekbInvolved> ekbInvolveds
		{
			get
			{
				return this._ekbInvolveds;
			}
			set
			{
				this._ekbInvolveds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPlayerCorp_ekbKill", Storage="_ekbKills", ThisKey="__ID", OtherKey="VictimCorpID")]
		public EntitySet<ekbKill> ekbKills
		{
			get
			{
				return this._ekbKills;
			}
			set
			{
				this._ekbKills.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPlayerCorp_ekbConfig", Storage="_ekbConfigs", ThisKey="__ID", OtherKey="OwningCorpID")]
		public EntitySet<ekbConfig> ekbConfigs
		{
			get
			{
				return this._ekbConfigs;
			}
			set
			{
				this._ekbConfigs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbAlliance_ekbPlayerCorp", Storage="_ekbAlliance", ThisKey="AllianceID", OtherKey="__ID", IsForeignKey=true)]
		public ekbAlliance ekbAlliance
		{
			get
			{
				return this._ekbAlliance.Entity;
			}
			set
			{
				ekbAlliance previousValue = this._ekbAlliance.Entity;
				if (((previousValue != value) 
							|| (this._ekbAlliance.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ekbAlliance.Entity = null;
						previousValue.ekbPlayerCorps.Remove(this);
					}
					this._ekbAlliance.Entity = value;
					if ((value != null))
					{
						value.ekbPlayerCorps.Add(this);
						this._AllianceID = value.__ID;
					}
					else
					{
						this._AllianceID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ekbAlliance");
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

		private void attach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.ekbPlayerCorp = this;
		}

		private void detach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.ekbPlayerCorp = null;
		}

		private void attach_ekbKills(ekbKill entity)
		{
			this.SendPropertyChanging();
			entity.ekbPlayerCorp = this;
		}

		private void detach_ekbKills(ekbKill entity)
		{
			this.SendPropertyChanging();
			entity.ekbPlayerCorp = null;
		}

		private void attach_ekbConfigs(ekbConfig entity)
		{
			this.SendPropertyChanging();
			entity.ekbPlayerCorp = this;
		}

		private void detach_ekbConfigs(ekbConfig entity)
		{
			this.SendPropertyChanging();
			entity.ekbPlayerCorp = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbCorpView")]
	public partial class ekbCorpView
	{
		
		private int _corpid;
		
		private string _corpname;
		
		public ekbCorpView()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_corpid", DbType="Int NOT NULL")]
		public int corpid
		{
			get
			{
				return this._corpid;
			}
			set
			{
				if ((this._corpid != value))
				{
					this._corpid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_corpname", DbType="NVarChar(100)")]
		public string corpname
		{
			get
			{
				return this._corpname;
			}
			set
			{
				if ((this._corpname != value))
				{
					this._corpname = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
