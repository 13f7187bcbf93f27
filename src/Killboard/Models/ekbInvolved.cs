/*
 * Maps one row of dbo.ekbInvolved, a single party on a kill record, to an object that LINQ to SQL
 * can query, track and save. The column properties skip writes that change nothing and raise
 * changing and changed events around every real write. The association properties hold the related
 * kill, pilot, corp, alliance and three inventory-type rows, and each keeps its own key column in
 * step with the reference. Once a reference has been loaded or assigned, its key column cannot be
 * set directly. A link must then be moved through the association property, which also updates the
 * collection on the other side.
 */
namespace Killboard.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbInvolved")]
	public partial class ekbInvolved : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// raising it allocates nothing. Listeners learn only that this object is about to change,
		/// not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key: it stays 0 on a new object until an insert, after which AutoSync
		/// copies the database-generated value back into it.
		/// </summary>
		private int ___ID;
		
		private int _KillID;
		
		private System.Nullable<int> _PilotID;
		
		private System.Nullable<int> _CorpID;
		
		private System.Nullable<int> _AllianceID;
		
		private System.Nullable<int> _FactionID;
		
		private System.Nullable<decimal> _secStatus;
		
		private System.Nullable<short> _ShipID;
		
		private System.Nullable<short> _WeaponID;
		
		private bool _isNPC;
		
		private System.Nullable<int> _DamageDone;
		
		private bool _LaidFinalBlow;
		
		private System.Nullable<short> _npcID;
		
		/// <summary>
		/// Each EntityRef starts empty and unloaded. The association property pairs it with the key
		/// field named in its mapping, for example _ekbAlliance with _AllianceID.
		/// </summary>
		private EntityRef<ekbAlliance> _ekbAlliance;
		
		private EntityRef<ekbPilot> _ekbPilot;
		
		private EntityRef<ekbPlayerCorp> _ekbPlayerCorp;
		
		/// <summary>
		/// _invType, _invType1 and _invType2 all refer to invType rows but through different keys:
		/// ShipID, WeaponID and npcID respectively.
		/// </summary>
		private EntityRef<invType> _invType;
		
		private EntityRef<invType> _invType1;
		
		private EntityRef<ekbKill> _ekbKill;
		
		private EntityRef<invType> _invType2;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// If no other part of the class gives one of these partial methods a body, the language drops
    /// the method and every call to it, so a hook costs nothing unless it is implemented.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnKillIDChanging(int value);
    partial void OnKillIDChanged();
    partial void OnPilotIDChanging(System.Nullable<int> value);
    partial void OnPilotIDChanged();
    partial void OnCorpIDChanging(System.Nullable<int> value);
    partial void OnCorpIDChanged();
    partial void OnAllianceIDChanging(System.Nullable<int> value);
    partial void OnAllianceIDChanged();
    partial void OnFactionIDChanging(System.Nullable<int> value);
    partial void OnFactionIDChanged();
    partial void OnsecStatusChanging(System.Nullable<decimal> value);
    partial void OnsecStatusChanged();
    partial void OnShipIDChanging(System.Nullable<short> value);
    partial void OnShipIDChanged();
    partial void OnWeaponIDChanging(System.Nullable<short> value);
    partial void OnWeaponIDChanged();
    partial void OnisNPCChanging(bool value);
    partial void OnisNPCChanged();
    partial void OnDamageDoneChanging(System.Nullable<int> value);
    partial void OnDamageDoneChanged();
    partial void OnLaidFinalBlowChanging(bool value);
    partial void OnLaidFinalBlowChanged();
    partial void OnnpcIDChanging(System.Nullable<short> value);
    partial void OnnpcIDChanged();
    #endregion
		
		/// <summary>
		/// Every reference is left empty before OnCreated runs, so a hook implementation sees the
		/// entity in its initial, unlinked state.
		/// </summary>
		public ekbInvolved()
		{
			this._ekbAlliance = default(EntityRef<ekbAlliance>);
			this._ekbPilot = default(EntityRef<ekbPilot>);
			this._ekbPlayerCorp = default(EntityRef<ekbPlayerCorp>);
			this._invType = default(EntityRef<invType>);
			this._invType1 = default(EntityRef<invType>);
			this._ekbKill = default(EntityRef<ekbKill>);
			this._invType2 = default(EntityRef<invType>);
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
				// Assigning the current value returns at once, so no hook or event fires for a
				// write that changes nothing.
				if ((this.___ID != value))
				{
					// The order matters: the Changing hook sees the new value while the field
					// still holds the old one, PropertyChanging lets a listener record the old
					// state, and only then is the field written and PropertyChanged raised.
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this.___ID = value;
					this.SendPropertyChanged("__ID");
					this.OnIDChanged();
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
					// Once the kill reference is loaded or assigned, the ekbKill property owns
					// this key. Changing KillID here would leave the key and the reference naming
					// different kills, so it throws ForeignKeyReferenceAlreadyHasValueException
					// instead; assign ekbKill to move the row.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PilotID", DbType="Int NOT NULL")]
		public System.Nullable<int> PilotID
		{
			get
			{
				return this._PilotID;
			}
			set
			{
				// This is a nullable comparison: 5 to null and null to 5 both count as changes,
				// while null to null does not and fires nothing.
				if ((this._PilotID != value))
				{
					if (this._ekbPilot.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPilotIDChanging(value);
					this.SendPropertyChanging();
					this._PilotID = value;
					this.SendPropertyChanged("PilotID");
					this.OnPilotIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorpID", DbType="Int")]
		public System.Nullable<int> CorpID
		{
			get
			{
				return this._CorpID;
			}
			set
			{
				if ((this._CorpID != value))
				{
					if (this._ekbPlayerCorp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCorpIDChanging(value);
					this.SendPropertyChanging();
					this._CorpID = value;
					this.SendPropertyChanged("CorpID");
					this.OnCorpIDChanged();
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
		
		/// <summary>
		/// No association is mapped for FactionID, so unlike the key columns above it has no
		/// reference guard and can always be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactionID", DbType="Int")]
		public System.Nullable<int> FactionID
		{
			get
			{
				return this._FactionID;
			}
			set
			{
				if ((this._FactionID != value))
				{
					this.OnFactionIDChanging(value);
					this.SendPropertyChanging();
					this._FactionID = value;
					this.SendPropertyChanged("FactionID");
					this.OnFactionIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The mapped column type allows four digits, two of them after the point, for example
		/// -9.87 or 5.00. The setter itself does not round or check the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_secStatus", DbType="Decimal(4,2)")]
		public System.Nullable<decimal> secStatus
		{
			get
			{
				return this._secStatus;
			}
			set
			{
				if ((this._secStatus != value))
				{
					this.OnsecStatusChanging(value);
					this.SendPropertyChanging();
					this._secStatus = value;
					this.SendPropertyChanged("secStatus");
					this.OnsecStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipID", DbType="SmallInt")]
		public System.Nullable<short> ShipID
		{
			get
			{
				return this._ShipID;
			}
			set
			{
				if ((this._ShipID != value))
				{
					// ShipID is guarded by the invType reference; in the same way, WeaponID is
					// guarded by invType1 and npcID by invType2.
					if (this._invType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnShipIDChanging(value);
					this.SendPropertyChanging();
					this._ShipID = value;
					this.SendPropertyChanged("ShipID");
					this.OnShipIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WeaponID", DbType="SmallInt")]
		public System.Nullable<short> WeaponID
		{
			get
			{
				return this._WeaponID;
			}
			set
			{
				if ((this._WeaponID != value))
				{
					if (this._invType1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnWeaponIDChanging(value);
					this.SendPropertyChanging();
					this._WeaponID = value;
					this.SendPropertyChanged("WeaponID");
					this.OnWeaponIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNPC", DbType="Bit NOT NULL")]
		public bool isNPC
		{
			get
			{
				return this._isNPC;
			}
			set
			{
				if ((this._isNPC != value))
				{
					this.OnisNPCChanging(value);
					this.SendPropertyChanging();
					this._isNPC = value;
					this.SendPropertyChanged("isNPC");
					this.OnisNPCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DamageDone", DbType="Int")]
		public System.Nullable<int> DamageDone
		{
			get
			{
				return this._DamageDone;
			}
			set
			{
				if ((this._DamageDone != value))
				{
					this.OnDamageDoneChanging(value);
					this.SendPropertyChanging();
					this._DamageDone = value;
					this.SendPropertyChanged("DamageDone");
					this.OnDamageDoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LaidFinalBlow", DbType="Bit")]
		public bool LaidFinalBlow
		{
			get
			{
				return this._LaidFinalBlow;
			}
			set
			{
				if ((this._LaidFinalBlow != value))
				{
					this.OnLaidFinalBlowChanging(value);
					this.SendPropertyChanging();
					this._LaidFinalBlow = value;
					this.SendPropertyChanged("LaidFinalBlow");
					this.OnLaidFinalBlowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_npcID", DbType="smallInt")]
		public System.Nullable<short> npcID
		{
			get
			{
				return this._npcID;
			}
			set
			{
				if ((this._npcID != value))
				{
					if (this._invType2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnnpcIDChanging(value);
					this.SendPropertyChanging();
					this._npcID = value;
					this.SendPropertyChanged("npcID");
					this.OnnpcIDChanged();
				}
			}
		}
		
		/// <summary>
		/// AllianceID is matched to ekbAlliance.__ID, and IsForeignKey marks this side as the one
		/// holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbAlliance_ekbInvolved", Storage="_ekbAlliance", ThisKey="AllianceID", OtherKey="__ID", IsForeignKey=true)]
		public ekbAlliance ekbAlliance
		{
			get
			{
				return this._ekbAlliance.Entity;
			}
			set
			{
				ekbAlliance previousValue = this._ekbAlliance.Entity;
				// The second clause lets the first assignment go ahead even when the value equals
				// the current Entity. For example, setting null on a never-loaded reference still
				// marks it assigned and clears AllianceID.
				if (((previousValue != value) 
							|| (this._ekbAlliance.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so that a removal callback which sets
						// this property to null, as ekbKill's detach callback does for the kill
						// link, finds no change on an assigned reference and stops instead of
						// re-entering.
						this._ekbAlliance.Entity = null;
						previousValue.ekbInvolveds.Remove(this);
					}
					// For the same reason Entity is set before Add: a callback that assigns this
					// property to value again sees previousValue == value with the reference
					// assigned, and does nothing.
					this._ekbAlliance.Entity = value;
					if ((value != null))
					{
						value.ekbInvolveds.Add(this);
						// The key is written to the field rather than through AllianceID, whose
						// setter would throw now that the reference holds a value. As a result, no
						// AllianceID hooks or AllianceID change event fire; only "ekbAlliance" is
						// announced.
						this._AllianceID = value.__ID;
					}
					else
					{
						// With no alliance, the key becomes null instead of keeping the old id, so
						// the row no longer names any alliance.
						this._AllianceID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ekbAlliance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPilot_ekbInvolved", Storage="_ekbPilot", ThisKey="PilotID", OtherKey="__ID", IsForeignKey=true)]
		public ekbPilot ekbPilot
		{
			get
			{
				return this._ekbPilot.Entity;
			}
			set
			{
				ekbPilot previousValue = this._ekbPilot.Entity;
				if (((previousValue != value) 
							|| (this._ekbPilot.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ekbPilot.Entity = null;
						previousValue.ekbInvolveds.Remove(this);
					}
					this._ekbPilot.Entity = value;
					if ((value != null))
					{
						value.ekbInvolveds.Add(this);
						this._PilotID = value.__ID;
					}
					else
					{
						this._PilotID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ekbPilot");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPlayerCorp_ekbInvolved", Storage="_ekbPlayerCorp", ThisKey="CorpID", OtherKey="__ID", IsForeignKey=true)]
		public ekbPlayerCorp ekbPlayerCorp
		{
			get
			{
				return this._ekbPlayerCorp.Entity;
			}
			set
			{
				ekbPlayerCorp previousValue = this._ekbPlayerCorp.Entity;
				if (((previousValue != value) 
							|| (this._ekbPlayerCorp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ekbPlayerCorp.Entity = null;
						previousValue.ekbInvolveds.Remove(this);
					}
					this._ekbPlayerCorp.Entity = value;
					if ((value != null))
					{
						value.ekbInvolveds.Add(this);
						this._CorpID = value.__ID;
					}
					else
					{
						this._CorpID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ekbPlayerCorp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbInvolved", Storage="_invType", ThisKey="ShipID", OtherKey="typeID", IsForeignKey=true)]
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
						previousValue.ekbInvolveds.Remove(this);
					}
					this._invType.Entity = value;
					if ((value != null))
					{
						value.ekbInvolveds.Add(this);
						// The key copied here is the type's typeID, not an __ID column, because
						// this association uses OtherKey typeID.
						this._ShipID = value.typeID;
					}
					else
					{
						this._ShipID = default(Nullable<short>);
					}
					this.SendPropertyChanged("invType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbInvolved1", Storage="_invType1", ThisKey="WeaponID", OtherKey="typeID", IsForeignKey=true)]
		public invType invType1
		{
			get
			{
				return this._invType1.Entity;
			}
			set
			{
				invType previousValue = this._invType1.Entity;
				if (((previousValue != value) 
							|| (this._invType1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._invType1.Entity = null;
						// The weapon link uses invType's ekbInvolvedsWeapon collection rather than
						// ekbInvolveds, so a type that is both the ship and the weapon of a row
						// lists that row once in each role.
						previousValue.ekbInvolvedsWeapon.Remove(this);
					}
					this._invType1.Entity = value;
					if ((value != null))
					{
						value.ekbInvolvedsWeapon.Add(this);
						this._WeaponID = value.typeID;
					}
					else
					{
						this._WeaponID = default(Nullable<short>);
					}
					this.SendPropertyChanged("invType1");
				}
			}
		}
		
		/// <summary>
		/// Traced with ekbKill's code: value.ekbInvolveds.Add(this) fires attach_ekbInvolveds,
		/// which sets this.ekbKill = value again. Since Entity already equals value and is
		/// assigned, that nested call is a no-op.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbKill_ekbInvolved", Storage="_ekbKill", ThisKey="KillID", OtherKey="__ID", IsForeignKey=true)]
		public ekbKill ekbKill
		{
			get
			{
				return this._ekbKill.Entity;
			}
			set
			{
				ekbKill previousValue = this._ekbKill.Entity;
				if (((previousValue != value) 
							|| (this._ekbKill.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ekbKill.Entity = null;
						previousValue.ekbInvolveds.Remove(this);
					}
					this._ekbKill.Entity = value;
					if ((value != null))
					{
						value.ekbInvolveds.Add(this);
						this._KillID = value.__ID;
					}
					else
					{
						// KillID is a non-nullable int, so detaching from a kill leaves it at 0
						// rather than null.
						this._KillID = default(int);
					}
					this.SendPropertyChanged("ekbKill");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbInvolved2", Storage="_invType2", ThisKey="npcID", OtherKey="typeID", IsForeignKey=true)]
		public invType invType2
		{
			get
			{
				return this._invType2.Entity;
			}
			set
			{
				invType previousValue = this._invType2.Entity;
				if (((previousValue != value) 
							|| (this._invType2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._invType2.Entity = null;
						// The NPC link uses invType's third collection, ekbNPCInvolveds, which
						// keeps it apart from the ship and weapon roles.
						previousValue.ekbNPCInvolveds.Remove(this);
					}
					this._invType2.Entity = value;
					if ((value != null))
					{
						value.ekbNPCInvolveds.Add(this);
						this._npcID = value.typeID;
					}
					else
					{
						this._npcID = default(Nullable<short>);
					}
					this.SendPropertyChanged("invType2");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field write, both for columns and for associations. The null check
		/// skips the call when nothing has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call allocates new args that carry the member name, for
		/// example "KillID" or "ekbKill".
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
