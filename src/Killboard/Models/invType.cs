/*
 * Maps each row of the dbo.invTypes table to a LINQ to SQL entity whose column properties report
 * edits through the changing and changed events, so a data context can track them. Every column
 * setter compares first, then raises changing, stores the value and raises changed naming the
 * property. Each child collection gets callbacks that point the added or removed child back at
 * this type. The two parent references, group and graphic, keep their foreign key column in step.
 * Once a parent reference is loaded or assigned, that column can no longer be set directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace Killboard.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.invTypes")]
	public class invType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance, with no property name, is reused for every changing notification,
		/// so no event arguments are allocated per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _typeID;
		
		private System.Nullable<short> _groupID;
		
		private string _typeName;
		
		private string _description;
		
		private System.Nullable<short> _graphicID;
		
		private System.Nullable<double> _radius;
		
		private System.Nullable<double> _mass;
		
		private System.Nullable<double> _volume;
		
		private System.Nullable<double> _capacity;
		
		private System.Nullable<int> _portionSize;
		
		private System.Nullable<byte> _raceID;
		
		private System.Nullable<decimal> _basePrice;
		
		private System.Nullable<bool> _published;
		
		private System.Nullable<short> _marketGroupID;
		
		private System.Nullable<double> _chanceOfDuplicating;
		
		private EntitySet<ekbItemDrop> _ekbItemDrops;
		
		private EntitySet<dgmTypeEffect> _dgmTypeEffects;
		
		private EntitySet<ekbInvolved> _ekbInvolveds;
		
		/// <summary>
		/// Backs the ekbInvolvedsWeapon property; its callbacks set the child's invType1 rather
		/// than invType.
		/// </summary>
		private EntitySet<ekbInvolved> _ekbInvolveds1;
		
		/// <summary>
		/// A third set over the same child type, joined on npcID rather than ShipID or WeaponID;
		/// its callbacks set the child's invType2.
		/// </summary>
		private EntitySet<ekbInvolved> _ekbNPCInvolveds;
		
		private EntitySet<ekbKill> _ekbKills;
		
		private EntityRef<invGroup> _invGroup;
		
		private EntityRef<eveGraphic> _eveGraphic;
		
		public invType()
		{
			// Each collection is built with an attach and a detach callback, so adding or removing
			// a child also sets that child's reference back to this type.
			this._ekbItemDrops = new EntitySet<ekbItemDrop>(new Action<ekbItemDrop>(this.attach_ekbItemDrops), new Action<ekbItemDrop>(this.detach_ekbItemDrops));
			this._dgmTypeEffects = new EntitySet<dgmTypeEffect>(new Action<dgmTypeEffect>(this.attach_dgmTypeEffects), new Action<dgmTypeEffect>(this.detach_dgmTypeEffects));
			this._ekbInvolveds = new EntitySet<ekbInvolved>(new Action<ekbInvolved>(this.attach_ekbInvolveds), new Action<ekbInvolved>(this.detach_ekbInvolveds));
			this._ekbInvolveds1 = new EntitySet<ekbInvolved>(new Action<ekbInvolved>(this.attach_ekbInvolveds1), new Action<ekbInvolved>(this.detach_ekbInvolveds1));
			this._ekbNPCInvolveds = new EntitySet<ekbInvolved>(new Action<ekbInvolved>(this.attach_ekbNPCInvolveds), new Action<ekbInvolved>(this.detach_ekbNPCInvolveds));
			this._ekbKills = new EntitySet<ekbKill>(new Action<ekbKill>(this.attach_ekbKills), new Action<ekbKill>(this.detach_ekbKills));
			// A default EntityRef holds no entity and reports no loaded or assigned value, so
			// groupID stays writable until a group is loaded or assigned.
			this._invGroup = default(EntityRef<invGroup>);
			this._eveGraphic = default(EntityRef<eveGraphic>);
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
				// When the value has not changed, neither event fires and nothing is marked as
				// modified.
				if ((this._typeID != value))
				{
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeID");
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
				// Lifted comparison on the nullable: null against null counts as equal, while null
				// against 5 counts as a change.
				if ((this._groupID != value))
				{
					// Once a group has been loaded or assigned, the key must change through the
					// invGroup property, which rewrites this field itself; a direct write would
					// throw here.
					if (this._invGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeName", DbType="NVarChar(100)")]
		public string typeName
		{
			get
			{
				return this._typeName;
			}
			set
			{
				if ((this._typeName != value))
				{
					this.SendPropertyChanging();
					this._typeName = value;
					this.SendPropertyChanged("typeName");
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
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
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
					// Same rule as for groupID: once a graphic is loaded or assigned, the key
					// changes only through the eveGraphic property.
					if (this._eveGraphic.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._graphicID = value;
					this.SendPropertyChanged("graphicID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radius", DbType="Float")]
		public System.Nullable<double> radius
		{
			get
			{
				return this._radius;
			}
			set
			{
				if ((this._radius != value))
				{
					this.SendPropertyChanging();
					this._radius = value;
					this.SendPropertyChanged("radius");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mass", DbType="Float")]
		public System.Nullable<double> mass
		{
			get
			{
				return this._mass;
			}
			set
			{
				if ((this._mass != value))
				{
					this.SendPropertyChanging();
					this._mass = value;
					this.SendPropertyChanged("mass");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_volume", DbType="Float")]
		public System.Nullable<double> volume
		{
			get
			{
				return this._volume;
			}
			set
			{
				if ((this._volume != value))
				{
					this.SendPropertyChanging();
					this._volume = value;
					this.SendPropertyChanged("volume");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_capacity", DbType="Float")]
		public System.Nullable<double> capacity
		{
			get
			{
				return this._capacity;
			}
			set
			{
				if ((this._capacity != value))
				{
					this.SendPropertyChanging();
					this._capacity = value;
					this.SendPropertyChanged("capacity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_portionSize", DbType="Int")]
		public System.Nullable<int> portionSize
		{
			get
			{
				return this._portionSize;
			}
			set
			{
				if ((this._portionSize != value))
				{
					this.SendPropertyChanging();
					this._portionSize = value;
					this.SendPropertyChanged("portionSize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_raceID", DbType="TinyInt")]
		public System.Nullable<byte> raceID
		{
			get
			{
				return this._raceID;
			}
			set
			{
				if ((this._raceID != value))
				{
					this.SendPropertyChanging();
					this._raceID = value;
					this.SendPropertyChanged("raceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_basePrice", DbType="Money")]
		public System.Nullable<decimal> basePrice
		{
			get
			{
				return this._basePrice;
			}
			set
			{
				if ((this._basePrice != value))
				{
					this.SendPropertyChanging();
					this._basePrice = value;
					this.SendPropertyChanged("basePrice");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_marketGroupID", DbType="SmallInt")]
		public System.Nullable<short> marketGroupID
		{
			get
			{
				return this._marketGroupID;
			}
			set
			{
				if ((this._marketGroupID != value))
				{
					this.SendPropertyChanging();
					this._marketGroupID = value;
					this.SendPropertyChanged("marketGroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chanceOfDuplicating", DbType="Float")]
		public System.Nullable<double> chanceOfDuplicating
		{
			get
			{
				return this._chanceOfDuplicating;
			}
			set
			{
				if ((this._chanceOfDuplicating != value))
				{
					this.SendPropertyChanging();
					this._chanceOfDuplicating = value;
					this.SendPropertyChanged("chanceOfDuplicating");
				}
			}
		}
		
		/// <summary>
		/// OtherKey names the column on the child that holds this type's typeID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbItemDrop", Storage="_ekbItemDrops", ThisKey="typeID", OtherKey="ItemID")]
		public EntitySet<ekbItemDrop> ekbItemDrops
		{
			get
			{
				return this._ekbItemDrops;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the set
				// object, so the attach and detach callbacks from the constructor stay in place.
				this._ekbItemDrops.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_dgmTypeEffect", Storage="_dgmTypeEffects", ThisKey="typeID", OtherKey="typeID")]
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
		
		/// <summary>
		/// ekbInvolved is joined to this type three times, on ShipID, WeaponID and npcID, each
		/// through its own set and its own back-reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbInvolved", Storage="_ekbInvolveds", ThisKey="typeID", OtherKey="ShipID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbInvolved1", Storage="_ekbInvolveds1", ThisKey="typeID", OtherKey="WeaponID")]
		public EntitySet<ekbInvolved> ekbInvolvedsWeapon
		{
			get
			{
				return this._ekbInvolveds1;
			}
			set
			{
				this._ekbInvolveds1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbInvolved2", Storage="_ekbNPCInvolveds", ThisKey="typeID", OtherKey="npcID")]
		public EntitySet<ekbInvolved> ekbNPCInvolveds
		{
			get
			{
				return this._ekbNPCInvolveds;
			}
			set
			{
				this._ekbNPCInvolveds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbKill", Storage="_ekbKills", ThisKey="typeID", OtherKey="VictimShipID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invGroup_invType", Storage="_invGroup", ThisKey="groupID", OtherKey="groupID", IsForeignKey=true)]
		public invGroup invGroup
		{
			get
			{
				return this._invGroup.Entity;
			}
			set
			{
				invGroup previousValue = this._invGroup.Entity;
				// The second test lets the setter run even when the value looks equal but nothing
				// has been loaded or assigned yet. For example, assigning null to an unloaded
				// reference still marks it assigned and clears the key.
				if (((previousValue != value) 
							|| (this._invGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old group's list. If that
						// removal leads back into this setter, the reference already reads null
						// and the equality test stops a second pass.
						this._invGroup.Entity = null;
						previousValue.invTypes.Remove(this);
					}
					this._invGroup.Entity = value;
					if ((value != null))
					{
						// Adding to the new group's list keeps both sides of the association in
						// step.
						value.invTypes.Add(this);
						// Writes the field, not the groupID property, because the property would
						// throw now that the reference holds an assigned value.
						this._groupID = value.groupID;
					}
					else
					{
						// Setting the group to null also nulls the foreign key column.
						this._groupID = default(Nullable<short>);
					}
					this.SendPropertyChanged("invGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="eveGraphic_invType", Storage="_eveGraphic", ThisKey="graphicID", OtherKey="graphicID", IsForeignKey=true)]
		public eveGraphic eveGraphic
		{
			get
			{
				return this._eveGraphic.Entity;
			}
			set
			{
				eveGraphic previousValue = this._eveGraphic.Entity;
				// Same flow as the invGroup setter: leave the old graphic's list, join the new
				// one's, then copy or clear the key.
				if (((previousValue != value) 
							|| (this._eveGraphic.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._eveGraphic.Entity = null;
						previousValue.invTypes.Remove(this);
					}
					this._eveGraphic.Entity = value;
					if ((value != null))
					{
						value.invTypes.Add(this);
						// The field is written directly because the graphicID setter throws once
						// the reference is assigned.
						this._graphicID = value.graphicID;
					}
					else
					{
						this._graphicID = default(Nullable<short>);
					}
					this.SendPropertyChanged("eveGraphic");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how notifications are raised. Callers invoke it before
		/// storing a new value, so a listener sees the object in its old state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh arguments on each call because, unlike the changing event, this one carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to ekbItemDrops; it raises changing on this type, then sets
		/// the child's reference back to this type.
		/// </summary>
		private void attach_ekbItemDrops(ekbItemDrop entity)
		{
			this.SendPropertyChanging();
			entity.invType = this;
		}
		
		/// <summary>
		/// Runs when an item is removed from ekbItemDrops and nulls the child's back-reference.
		/// </summary>
		private void detach_ekbItemDrops(ekbItemDrop entity)
		{
			this.SendPropertyChanging();
			entity.invType = null;
		}
		
		private void attach_dgmTypeEffects(dgmTypeEffect entity)
		{
			this.SendPropertyChanging();
			entity.invType = this;
		}
		
		private void detach_dgmTypeEffects(dgmTypeEffect entity)
		{
			this.SendPropertyChanging();
			entity.invType = null;
		}
		
		private void attach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.invType = this;
		}
		
		private void detach_ekbInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.invType = null;
		}
		
		/// <summary>
		/// Uses invType1 because this set is joined on WeaponID, not on the ShipID link that
		/// invType serves.
		/// </summary>
		private void attach_ekbInvolveds1(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.invType1 = this;
		}
		
		private void detach_ekbInvolveds1(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.invType1 = null;
		}
		
		/// <summary>
		/// Uses invType2, the back-reference tied to npcID.
		/// </summary>
		private void attach_ekbNPCInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.invType2 = this;
		}
		
		private void detach_ekbNPCInvolveds(ekbInvolved entity)
		{
			this.SendPropertyChanging();
			entity.invType2 = null;
		}
		
		/// <summary>
		/// Kills are linked on VictimShipID, and their back-reference is named invType.
		/// </summary>
		private void attach_ekbKills(ekbKill entity)
		{
			this.SendPropertyChanging();
			entity.invType = this;
		}
		
		private void detach_ekbKills(ekbKill entity)
		{
			this.SendPropertyChanging();
			entity.invType = null;
		}
	}
}
