#pragma warning disable 1591

namespace Killboard.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.dgmEffects")]
	public class dgmEffect : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _effectID;
		
		private string _effectName;
		
		private System.Nullable<short> _effectCategory;
		
		private System.Nullable<int> _preExpression;
		
		private System.Nullable<int> _postExpression;
		
		private string _description;
		
		private string _guid;
		
		private System.Nullable<short> _graphicID;
		
		private System.Nullable<bool> _isOffensive;
		
		private System.Nullable<bool> _isAssistance;
		
		private System.Nullable<short> _durationAttributeID;
		
		private System.Nullable<short> _trackingSpeedAttributeID;
		
		private System.Nullable<short> _dischargeAttributeID;
		
		private System.Nullable<short> _rangeAttributeID;
		
		private System.Nullable<short> _falloffAttributeID;
		
		private System.Nullable<bool> _disallowAutoRepeat;
		
		private System.Nullable<bool> _published;
		
		private string _displayName;
		
		private System.Nullable<bool> _isWarpSafe;
		
		private System.Nullable<bool> _rangeChance;
		
		private System.Nullable<bool> _electronicChance;
		
		private System.Nullable<bool> _propulsionChance;
		
		private System.Nullable<byte> _distribution;
		
		private string _sfxName;
		
		private System.Nullable<short> _npcUsageChanceAttributeID;
		
		private System.Nullable<short> _npcActivationChanceAttributeID;
		
		private System.Nullable<short> _fittingUsageChanceAttributeID;
		
		private EntitySet<dgmTypeEffect> _dgmTypeEffects;
		
		public dgmEffect()
		{
			this._dgmTypeEffects = new EntitySet<dgmTypeEffect>(new Action<dgmTypeEffect>(this.attach_dgmTypeEffects), new Action<dgmTypeEffect>(this.detach_dgmTypeEffects));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_effectID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short effectID
		{
			get
			{
				return this._effectID;
			}
			set
			{
				if ((this._effectID != value))
				{
					this.SendPropertyChanging();
					this._effectID = value;
					this.SendPropertyChanged("effectID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_effectName", DbType="VarChar(400)")]
		public string effectName
		{
			get
			{
				return this._effectName;
			}
			set
			{
				if ((this._effectName != value))
				{
					this.SendPropertyChanging();
					this._effectName = value;
					this.SendPropertyChanged("effectName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_effectCategory", DbType="SmallInt")]
		public System.Nullable<short> effectCategory
		{
			get
			{
				return this._effectCategory;
			}
			set
			{
				if ((this._effectCategory != value))
				{
					this.SendPropertyChanging();
					this._effectCategory = value;
					this.SendPropertyChanged("effectCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preExpression", DbType="Int")]
		public System.Nullable<int> preExpression
		{
			get
			{
				return this._preExpression;
			}
			set
			{
				if ((this._preExpression != value))
				{
					this.SendPropertyChanging();
					this._preExpression = value;
					this.SendPropertyChanged("preExpression");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postExpression", DbType="Int")]
		public System.Nullable<int> postExpression
		{
			get
			{
				return this._postExpression;
			}
			set
			{
				if ((this._postExpression != value))
				{
					this.SendPropertyChanging();
					this._postExpression = value;
					this.SendPropertyChanged("postExpression");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guid", DbType="VarChar(60)")]
		public string guid
		{
			get
			{
				return this._guid;
			}
			set
			{
				if ((this._guid != value))
				{
					this.SendPropertyChanging();
					this._guid = value;
					this.SendPropertyChanged("guid");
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
					this.SendPropertyChanging();
					this._graphicID = value;
					this.SendPropertyChanged("graphicID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOffensive", DbType="Bit")]
		public System.Nullable<bool> isOffensive
		{
			get
			{
				return this._isOffensive;
			}
			set
			{
				if ((this._isOffensive != value))
				{
					this.SendPropertyChanging();
					this._isOffensive = value;
					this.SendPropertyChanged("isOffensive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAssistance", DbType="Bit")]
		public System.Nullable<bool> isAssistance
		{
			get
			{
				return this._isAssistance;
			}
			set
			{
				if ((this._isAssistance != value))
				{
					this.SendPropertyChanging();
					this._isAssistance = value;
					this.SendPropertyChanged("isAssistance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_durationAttributeID", DbType="SmallInt")]
		public System.Nullable<short> durationAttributeID
		{
			get
			{
				return this._durationAttributeID;
			}
			set
			{
				if ((this._durationAttributeID != value))
				{
					this.SendPropertyChanging();
					this._durationAttributeID = value;
					this.SendPropertyChanged("durationAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trackingSpeedAttributeID", DbType="SmallInt")]
		public System.Nullable<short> trackingSpeedAttributeID
		{
			get
			{
				return this._trackingSpeedAttributeID;
			}
			set
			{
				if ((this._trackingSpeedAttributeID != value))
				{
					this.SendPropertyChanging();
					this._trackingSpeedAttributeID = value;
					this.SendPropertyChanged("trackingSpeedAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dischargeAttributeID", DbType="SmallInt")]
		public System.Nullable<short> dischargeAttributeID
		{
			get
			{
				return this._dischargeAttributeID;
			}
			set
			{
				if ((this._dischargeAttributeID != value))
				{
					this.SendPropertyChanging();
					this._dischargeAttributeID = value;
					this.SendPropertyChanged("dischargeAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rangeAttributeID", DbType="SmallInt")]
		public System.Nullable<short> rangeAttributeID
		{
			get
			{
				return this._rangeAttributeID;
			}
			set
			{
				if ((this._rangeAttributeID != value))
				{
					this.SendPropertyChanging();
					this._rangeAttributeID = value;
					this.SendPropertyChanged("rangeAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_falloffAttributeID", DbType="SmallInt")]
		public System.Nullable<short> falloffAttributeID
		{
			get
			{
				return this._falloffAttributeID;
			}
			set
			{
				if ((this._falloffAttributeID != value))
				{
					this.SendPropertyChanging();
					this._falloffAttributeID = value;
					this.SendPropertyChanged("falloffAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_disallowAutoRepeat", DbType="Bit")]
		public System.Nullable<bool> disallowAutoRepeat
		{
			get
			{
				return this._disallowAutoRepeat;
			}
			set
			{
				if ((this._disallowAutoRepeat != value))
				{
					this.SendPropertyChanging();
					this._disallowAutoRepeat = value;
					this.SendPropertyChanged("disallowAutoRepeat");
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
					this.SendPropertyChanging();
					this._published = value;
					this.SendPropertyChanged("published");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_displayName", DbType="VarChar(100)")]
		public string displayName
		{
			get
			{
				return this._displayName;
			}
			set
			{
				if ((this._displayName != value))
				{
					this.SendPropertyChanging();
					this._displayName = value;
					this.SendPropertyChanged("displayName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isWarpSafe", DbType="Bit")]
		public System.Nullable<bool> isWarpSafe
		{
			get
			{
				return this._isWarpSafe;
			}
			set
			{
				if ((this._isWarpSafe != value))
				{
					this.SendPropertyChanging();
					this._isWarpSafe = value;
					this.SendPropertyChanged("isWarpSafe");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rangeChance", DbType="Bit")]
		public System.Nullable<bool> rangeChance
		{
			get
			{
				return this._rangeChance;
			}
			set
			{
				if ((this._rangeChance != value))
				{
					this.SendPropertyChanging();
					this._rangeChance = value;
					this.SendPropertyChanged("rangeChance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_electronicChance", DbType="Bit")]
		public System.Nullable<bool> electronicChance
		{
			get
			{
				return this._electronicChance;
			}
			set
			{
				if ((this._electronicChance != value))
				{
					this.SendPropertyChanging();
					this._electronicChance = value;
					this.SendPropertyChanged("electronicChance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_propulsionChance", DbType="Bit")]
		public System.Nullable<bool> propulsionChance
		{
			get
			{
				return this._propulsionChance;
			}
			set
			{
				if ((this._propulsionChance != value))
				{
					this.SendPropertyChanging();
					this._propulsionChance = value;
					this.SendPropertyChanged("propulsionChance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_distribution", DbType="TinyInt")]
		public System.Nullable<byte> distribution
		{
			get
			{
				return this._distribution;
			}
			set
			{
				if ((this._distribution != value))
				{
					this.SendPropertyChanging();
					this._distribution = value;
					this.SendPropertyChanged("distribution");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sfxName", DbType="VarChar(20)")]
		public string sfxName
		{
			get
			{
				return this._sfxName;
			}
			set
			{
				if ((this._sfxName != value))
				{
					this.SendPropertyChanging();
					this._sfxName = value;
					this.SendPropertyChanged("sfxName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_npcUsageChanceAttributeID", DbType="SmallInt")]
		public System.Nullable<short> npcUsageChanceAttributeID
		{
			get
			{
				return this._npcUsageChanceAttributeID;
			}
			set
			{
				if ((this._npcUsageChanceAttributeID != value))
				{
					this.SendPropertyChanging();
					this._npcUsageChanceAttributeID = value;
					this.SendPropertyChanged("npcUsageChanceAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_npcActivationChanceAttributeID", DbType="SmallInt")]
		public System.Nullable<short> npcActivationChanceAttributeID
		{
			get
			{
				return this._npcActivationChanceAttributeID;
			}
			set
			{
				if ((this._npcActivationChanceAttributeID != value))
				{
					this.SendPropertyChanging();
					this._npcActivationChanceAttributeID = value;
					this.SendPropertyChanged("npcActivationChanceAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fittingUsageChanceAttributeID", DbType="SmallInt")]
		public System.Nullable<short> fittingUsageChanceAttributeID
		{
			get
			{
				return this._fittingUsageChanceAttributeID;
			}
			set
			{
				if ((this._fittingUsageChanceAttributeID != value))
				{
					this.SendPropertyChanging();
					this._fittingUsageChanceAttributeID = value;
					this.SendPropertyChanged("fittingUsageChanceAttributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="dgmEffect_dgmTypeEffect", Storage="_dgmTypeEffects", ThisKey="effectID", OtherKey="effectID")]
		public EntitySet<dgmTypeEffect> dgmTypeEffects
		{
			get
			{
				return this._dgmTypeEffects;
			}
			set
			{
				this._dgmTypeEffects.Assign(value);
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
		
		private void attach_dgmTypeEffects(dgmTypeEffect entity)
		{
			this.SendPropertyChanging();
			entity.dgmEffect = this;
		}
		
		private void detach_dgmTypeEffects(dgmTypeEffect entity)
		{
			this.SendPropertyChanging();
			entity.dgmEffect = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.dgmTypeEffects")]
	public class dgmTypeEffect : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _typeID;
		
		private short _effectID;
		
		private System.Nullable<bool> _isDefault;
		
		private EntityRef<dgmEffect> _dgmEffect;
		
		private EntityRef<invType> _invType;
		
		public dgmTypeEffect()
		{
			this._dgmEffect = default(EntityRef<dgmEffect>);
			this._invType = default(EntityRef<invType>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				if ((this._typeID != value))
				{
					if (this._invType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_effectID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short effectID
		{
			get
			{
				return this._effectID;
			}
			set
			{
				if ((this._effectID != value))
				{
					if (this._dgmEffect.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._effectID = value;
					this.SendPropertyChanged("effectID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDefault", DbType="Bit")]
		public System.Nullable<bool> isDefault
		{
			get
			{
				return this._isDefault;
			}
			set
			{
				if ((this._isDefault != value))
				{
					this.SendPropertyChanging();
					this._isDefault = value;
					this.SendPropertyChanged("isDefault");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="dgmEffect_dgmTypeEffect", Storage="_dgmEffect", ThisKey="effectID", OtherKey="effectID", IsForeignKey=true)]
		public dgmEffect dgmEffect
		{
			get
			{
				return this._dgmEffect.Entity;
			}
			set
			{
				dgmEffect previousValue = this._dgmEffect.Entity;
				if (((previousValue != value) 
							|| (this._dgmEffect.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._dgmEffect.Entity = null;
						previousValue.dgmTypeEffects.Remove(this);
					}
					this._dgmEffect.Entity = value;
					if ((value != null))
					{
						value.dgmTypeEffects.Add(this);
						this._effectID = value.effectID;
					}
					else
					{
						this._effectID = default(short);
					}
					this.SendPropertyChanged("dgmEffect");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_dgmTypeEffect", Storage="_invType", ThisKey="typeID", OtherKey="typeID", IsForeignKey=true)]
		public invType invType
		{
			get
			{
				return this._invType.Entity;
			}
			set
			{
				invType previousValue = this._invType.Entity;
				if (((previousValue != value) 
							|| (this._invType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._invType.Entity = null;
						previousValue.dgmTypeEffects.Remove(this);
					}
					this._invType.Entity = value;
					if ((value != null))
					{
						value.dgmTypeEffects.Add(this);
						this._typeID = value.typeID;
					}
					else
					{
						this._typeID = default(short);
					}
					this.SendPropertyChanged("invType");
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
#pragma warning restore 1591
