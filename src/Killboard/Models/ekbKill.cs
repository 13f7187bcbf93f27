/*
 * Maps a dbo.ekbKill row, one kill record, to a LINQ to SQL entity. Its column setters follow the
 * same pattern as ekbInvolved's: they skip equal writes, refuse to change a key whose reference is
 * loaded or assigned, and raise changing and changed events around the write. Single references to
 * the victim pilot, victim corp, victim ship type and solar system keep their key columns in step.
 * Three EntitySets hold the item drops, involved parties and comments that point back to this kill
 * by KillID. The sets' attach and detach callbacks set each child's ekbKill reference, so adding a
 * child to a set also links the child back to this kill.
 */
namespace Killboard.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbKill")]
	public partial class ekbKill : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key generated by the database. The three sets match it against each
		/// child's KillID, and AutoSync refreshes it after an insert.
		/// </summary>
		private int ___ID;
		
		private int _VictimID;
		
		private int _SolarSystemID;
		
		/// <summary>
		/// Plain DateTime; the setter neither checks nor converts its Kind.
		/// </summary>
		private System.DateTime _KillTimeUTC;
		
		private int _VictimCorpID;
		
		/// <summary>
		/// No association is mapped for this column, so it carries no reference guard.
		/// </summary>
		private int _VictimAllianceID;
		
		private System.Nullable<short> _VictimShipID;
		
		private System.Nullable<int> _eveKillNumber;
		
		private System.Nullable<int> _DamageTaken;
		
		/// <summary>
		/// The three EntitySets are the many side of associations keyed by KillID.
		/// </summary>
		private EntitySet<ekbItemDrop> _ekbItemDrops;
		
		private EntitySet<ekbInvolved> _ekbInvolveds;
		
		private EntitySet<ekbComment> _ekbComments;
		
		private EntityRef<ekbPilot> _ekbPilot;
		
		private EntityRef<invType> _invType;
		
		private EntityRef<mapSolarSystem> _mapSolarSystem;
		
		private EntityRef<ekbPlayerCorp> _ekbPlayerCorp;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnVictimIDChanging(int value);
    partial void OnVictimIDChanged();
    partial void OnSolarSystemIDChanging(int value);
    partial void OnSolarSystemIDChanged();
    partial void OnKillTimeUTCChanging(System.DateTime value);
    partial void OnKillTimeUTCChanged();
    partial void OnVictimCorpIDChanging(int value);
    partial void OnVictimCorpIDChanged();
    partial void OnVictimAllianceIDChanging(int value);
    partial void OnVictimAllianceIDChanged();
    partial void OnVictimShipIDChanging(System.Nullable<short> value);
    partial void OnVictimShipIDChanged();
    partial void OneveKillNumberChanging(System.Nullable<int> value);
    partial void OneveKillNumberChanged();
    partial void OnDamageTakenChanging(System.Nullable<int> value);
    partial void OnDamageTakenChanged();
    #endregion
		
		public ekbKill()
		{
			// Each set is built with this object's attach and detach methods, which run when an
			// entity is added to or removed from that set.
			this._ekbItemDrops = new EntitySet<ekbItemDrop>(new Action<ekbItemDrop>(this.attach_ekbItemDrops), new Action<ekbItemDrop>(this.detach_ekbItemDrops));
			this._ekbInvolveds = new EntitySet<ekbInvolved>(new Action<ekbInvolved>(this.attach_ekbInvolveds), new Action<ekbInvolved>(this.detach_ekbInvolveds));
			this._ekbComments = new EntitySet<ekbComment>(new Action<ekbComment>(this.attach_ekbComments), new Action<ekbComment>(this.detach_ekbComments));
			this._ekbPilot = default(EntityRef<ekbPilot>);
			this._invType = default(EntityRef<invType>);
			this._mapSolarSystem = default(EntityRef<mapSolarSystem>);
			this._ekbPlayerCorp = default(EntityRef<ekbPlayerCorp>);
			// OnCreated runs last, after every set and reference exists, so a hook can use them.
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
				// Equal writes return early, so neither hooks nor events fire.
				if ((this.___ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this.___ID = value;
					this.SendPropertyChanged("__ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VictimID", DbType="Int NOT NULL")]
		public int VictimID
		{
			get
			{
				return this._VictimID;
			}
			set
			{
				if ((this._VictimID != value))
				{
					// VictimID belongs to the ekbPilot reference once it is loaded or assigned; a
					// direct change would make the key and the reference disagree, so it throws.
					// Reassign ekbPilot instead.
					if (this._ekbPilot.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVictimIDChanging(value);
					this.SendPropertyChanging();
					this._VictimID = value;
					this.SendPropertyChanged("VictimID");
					this.OnVictimIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SolarSystemID", DbType="Int NOT NULL")]
		public int SolarSystemID
		{
			get
			{
				return this._SolarSystemID;
			}
			set
			{
				if ((this._SolarSystemID != value))
				{
					// SolarSystemID is guarded by mapSolarSystem in the same way.
					if (this._mapSolarSystem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSolarSystemIDChanging(value);
					this.SendPropertyChanging();
					this._SolarSystemID = value;
					this.SendPropertyChanged("SolarSystemID");
					this.OnSolarSystemIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KillTimeUTC", DbType="DateTime NOT NULL")]
		public System.DateTime KillTimeUTC
		{
			get
			{
				return this._KillTimeUTC;
			}
			set
			{
				if ((this._KillTimeUTC != value))
				{
					this.OnKillTimeUTCChanging(value);
					this.SendPropertyChanging();
					this._KillTimeUTC = value;
					this.SendPropertyChanged("KillTimeUTC");
					this.OnKillTimeUTCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VictimCorpID", DbType="Int NOT NULL")]
		public int VictimCorpID
		{
			get
			{
				return this._VictimCorpID;
			}
			set
			{
				if ((this._VictimCorpID != value))
				{
					// VictimCorpID is guarded by ekbPlayerCorp.
					if (this._ekbPlayerCorp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVictimCorpIDChanging(value);
					this.SendPropertyChanging();
					this._VictimCorpID = value;
					this.SendPropertyChanged("VictimCorpID");
					this.OnVictimCorpIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VictimAllianceID", DbType="Int NOT NULL")]
		public int VictimAllianceID
		{
			get
			{
				return this._VictimAllianceID;
			}
			set
			{
				if ((this._VictimAllianceID != value))
				{
					this.OnVictimAllianceIDChanging(value);
					this.SendPropertyChanging();
					this._VictimAllianceID = value;
					this.SendPropertyChanged("VictimAllianceID");
					this.OnVictimAllianceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VictimShipID", DbType="SmallInt")]
		public System.Nullable<short> VictimShipID
		{
			get
			{
				return this._VictimShipID;
			}
			set
			{
				if ((this._VictimShipID != value))
				{
					// VictimShipID is guarded by the invType reference.
					if (this._invType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVictimShipIDChanging(value);
					this.SendPropertyChanging();
					this._VictimShipID = value;
					this.SendPropertyChanged("VictimShipID");
					this.OnVictimShipIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eveKillNumber", DbType="Int")]
		public System.Nullable<int> eveKillNumber
		{
			get
			{
				return this._eveKillNumber;
			}
			set
			{
				// No association is mapped for this column, so it has no foreign-key guard.
				if ((this._eveKillNumber != value))
				{
					this.OneveKillNumberChanging(value);
					this.SendPropertyChanging();
					this._eveKillNumber = value;
					this.SendPropertyChanged("eveKillNumber");
					this.OneveKillNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DamageTaken", DbType="Int")]
		public System.Nullable<int> DamageTaken
		{
			get
			{
				return this._DamageTaken;
			}
			set
			{
				if ((this._DamageTaken != value))
				{
					this.OnDamageTakenChanging(value);
					this.SendPropertyChanging();
					this._DamageTaken = value;
					this.SendPropertyChanged("DamageTaken");
					this.OnDamageTakenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbKill_ekbItemDrop", Storage="_ekbItemDrops", ThisKey="__ID", OtherKey="KillID")]
		public EntitySet<ekbItemDrop> ekbItemDrops
		{
			get
			{
				return this._ekbItemDrops;
			}
			set
			{
				// Assign loads the given entities into the existing set rather than replacing the
				// field, so the set keeps the attach and detach callbacks wired in the
				// constructor.
				this._ekbItemDrops.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbKill_ekbInvolved", Storage="_ekbInvolveds", ThisKey="__ID", OtherKey="KillID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbKill_ekbComment", Storage="_ekbComments", ThisKey="__ID", OtherKey="KillID")]
		public EntitySet<ekbComment> ekbComments
		{
			get
			{
				return this._ekbComments;
			}
			set
			{
				this._ekbComments.Assign(value);
			}
		}
		
		/// <summary>
		/// VictimID is matched to ekbPilot.__ID; on the pilot's side, this kill sits in its
		/// ekbKills collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPilot_ekbKill", Storage="_ekbPilot", ThisKey="VictimID", OtherKey="__ID", IsForeignKey=true)]
		public ekbPilot ekbPilot
		{
			get
			{
				return this._ekbPilot.Entity;
			}
			set
			{
				ekbPilot previousValue = this._ekbPilot.Entity;
				// The second clause lets a first assignment run even when it matches the current
				// Entity, for example null on a never-loaded reference.
				if (((previousValue != value) 
							|| (this._ekbPilot.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove, and set before Add, so any callback
						// that reassigns this property finds no change and stops.
						this._ekbPilot.Entity = null;
						previousValue.ekbKills.Remove(this);
					}
					this._ekbPilot.Entity = value;
					if ((value != null))
					{
						value.ekbKills.Add(this);
						// The key is written to the field, not through VictimID, whose guard would
						// throw now that the reference is set. Only "ekbPilot" is announced.
						this._VictimID = value.__ID;
					}
					else
					{
						// VictimID is a non-nullable int, so clearing the victim leaves 0. The
						// same happens to SolarSystemID and VictimCorpID below, while VictimShipID
						// becomes null.
						this._VictimID = default(int);
					}
					this.SendPropertyChanged("ekbPilot");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbKill", Storage="_invType", ThisKey="VictimShipID", OtherKey="typeID", IsForeignKey=true)]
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
						previousValue.ekbKills.Remove(this);
					}
					this._invType.Entity = value;
					if ((value != null))
					{
						// invType keeps kills in ekbKills, separate from the collections it uses
						// for involved rows.
						value.ekbKills.Add(this);
						this._VictimShipID = value.typeID;
					}
					else
					{
						this._VictimShipID = default(Nullable<short>);
					}
					this.SendPropertyChanged("invType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="mapSolarSystem_ekbKill", Storage="_mapSolarSystem", ThisKey="SolarSystemID", OtherKey="solarSystemID", IsForeignKey=true)]
		public mapSolarSystem mapSolarSystem
		{
			get
			{
				return this._mapSolarSystem.Entity;
			}
			set
			{
				mapSolarSystem previousValue = this._mapSolarSystem.Entity;
				if (((previousValue != value) 
							|| (this._mapSolarSystem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._mapSolarSystem.Entity = null;
						previousValue.ekbKills.Remove(this);
					}
					this._mapSolarSystem.Entity = value;
					if ((value != null))
					{
						value.ekbKills.Add(this);
						// The key comes from mapSolarSystem.solarSystemID, because this
						// association's OtherKey is that column rather than __ID.
						this._SolarSystemID = value.solarSystemID;
					}
					else
					{
						this._SolarSystemID = default(int);
					}
					this.SendPropertyChanged("mapSolarSystem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbPlayerCorp_ekbKill", Storage="_ekbPlayerCorp", ThisKey="VictimCorpID", OtherKey="__ID", IsForeignKey=true)]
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
						previousValue.ekbKills.Remove(this);
					}
					this._ekbPlayerCorp.Entity = value;
					if ((value != null))
					{
						value.ekbKills.Add(this);
						this._VictimCorpID = value.__ID;
					}
					else
					{
						this._VictimCorpID = default(int);
					}
					this.SendPropertyChanged("ekbPlayerCorp");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field write and by the collection callbacks below; the null check
		/// skips it when nothing has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates args that carry the member name, for example "VictimID" or
		/// "ekbPilot".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The kill raises its own PropertyChanging first, then points the new child at this kill.
		/// </summary>
		private void attach_ekbItemDrops(ekbItemDrop entity)
		{
			this.SendPropertyChanging();
			entity.ekbKill = this;
		}
		
		private void detach_ekbItemDrops(ekbItemDrop entity)
		{
			this.SendPropertyChanging();
			entity.ekbKill = null;
		}
		
		/// <summary>
		/// For an ekbInvolved, this runs its ekbKill setter, which copies this kill's current __ID
		/// into the child's KillID.
		/// </summary>
		private void attach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.ekbKill = this;
		}
		
		/// <summary>
		/// Setting the child's reference to null resets an ekbInvolved's KillID to 0, because that
		/// key is a non-nullable int.
		/// </summary>
		private void detach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.ekbKill = null;
		}
		
		private void attach_ekbComments(ekbComment entity)
		{
			this.SendPropertyChanging();
			entity.ekbKill = this;
		}
		
		/// <summary>
		/// Detaching a comment sets its ekbKill reference to null, the same as for drops and
		/// involved rows.
		/// </summary>
		private void detach_ekbComments(ekbComment entity)
		{
			this.SendPropertyChanging();
			entity.ekbKill = null;
		}
	}
}
