/*
 * Maps one row of the dbo.ekbItemDrops table for LINQ to SQL: an item quantity with cargo and
 * destroyed flags, tied to a kill and to an inventory type. Each property setter does nothing when
 * the value is unchanged; otherwise it raises PropertyChanging, stores the value and raises
 * PropertyChanged, the notifications LINQ to SQL change tracking listens for. The two foreign keys
 * can be set either as raw ids or through the invType and ekbKill references. The reference
 * setters keep the parent's ekbItemDrops collection and the id field in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Killboard.Models
{
    using System.Data;
    using System.Linq.Expressions;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ekbItemDrops")]
	public class ekbItemDrop : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Backing field for the identity key, which the database generates; AutoSync.OnInsert
		/// reads it back after an insert.
		/// </summary>
		private int ___ID;
		
		private int _KillID;
		
		private short _ItemID;
		
		private int _itemQty;
		
		private bool _CargoFlag;
		
		private bool _DestroyedFlag;
		
		/// <summary>
		/// A default EntityRef holds no entity and reports nothing loaded or assigned, which the
		/// key setters below check.
		/// </summary>
		private EntityRef<invType> _invType;
		
		private EntityRef<ekbKill> _ekbKill;

		public ekbItemDrop()
		{
			this._invType = default(EntityRef<invType>);
			this._ekbKill = default(EntityRef<ekbKill>);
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
				// Comparing first means assigning the current value raises no events and is not
				// tracked as a change.
				if ((this.___ID != value))
				{
					this.SendPropertyChanging();
					this.___ID = value;
					this.SendPropertyChanged("__ID");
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
					// Once a kill has been loaded or assigned, the raw key may no longer diverge
					// from it, so a change must go through the ekbKill property instead.
					if (this._ekbKill.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._KillID = value;
					this.SendPropertyChanged("KillID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="SmallInt NOT NULL")]
		public short ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
					// Same rule as KillID: with an inventory type loaded or assigned, change the
					// item only through the invType property.
					if (this._invType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemID = value;
					this.SendPropertyChanged("ItemID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemQty", DbType="Int NOT NULL")]
		public int itemQty
		{
			get
			{
				return this._itemQty;
			}
			set
			{
				if ((this._itemQty != value))
				{
					this.SendPropertyChanging();
					this._itemQty = value;
					this.SendPropertyChanged("itemQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoFlag", DbType="Bit NOT NULL")]
		public bool CargoFlag
		{
			get
			{
				return this._CargoFlag;
			}
			set
			{
				if ((this._CargoFlag != value))
				{
					this.SendPropertyChanging();
					this._CargoFlag = value;
					this.SendPropertyChanged("CargoFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DestroyedFlag", DbType="Bit NOT NULL")]
		public bool DestroyedFlag
		{
			get
			{
				return this._DestroyedFlag;
			}
			set
			{
				if ((this._DestroyedFlag != value))
				{
					this.SendPropertyChanging();
					this._DestroyedFlag = value;
					this.SendPropertyChanged("DestroyedFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="invType_ekbItemDrop", Storage="_invType", ThisKey="ItemID", OtherKey="typeID", IsForeignKey=true)]
		public invType invType
		{
			get
			{
				return this._invType.Entity;
			}
			set
			{
				invType previousValue = this._invType.Entity;
				// Also runs when nothing was loaded or assigned yet, so a first assignment of null
				// is still recorded as a change.
				if (((previousValue != value) 
							|| (this._invType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The drop is removed from the old type's collection before it is added to the
					// new one, keeping both sides of the association in step.
					if ((previousValue != null))
					{
						this._invType.Entity = null;
						previousValue.ekbItemDrops.Remove(this);
					}
					this._invType.Entity = value;
					if ((value != null))
					{
						value.ekbItemDrops.Add(this);
						// Writes the backing field directly, because the ItemID setter would now
						// throw with the reference assigned; a type with typeID 34 leaves ItemID
						// at 34, and null resets it to 0.
						this._ItemID = value.typeID;
					}
					else
					{
						this._ItemID = default(short);
					}
					this.SendPropertyChanged("invType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ekbKill_ekbItemDrop", Storage="_ekbKill", ThisKey="KillID", OtherKey="__ID", IsForeignKey=true)]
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
						previousValue.ekbItemDrops.Remove(this);
					}
					this._ekbKill.Entity = value;
					if ((value != null))
					{
						value.ekbItemDrops.Add(this);
						// Copies the kill's identity into the key field, bypassing the KillID
						// setter for the same reason; null sets KillID to 0.
						this._KillID = value.__ID;
					}
					else
					{
						this._KillID = default(int);
					}
					this.SendPropertyChanged("ekbKill");
				}
			}
		}

        #region PropertyChanging and PropertyChanged

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Reuses one shared args instance with an empty property name, so no allocation
                // happens per change.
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion
	}
}
