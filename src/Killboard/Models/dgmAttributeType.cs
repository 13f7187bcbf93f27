/*
 * Maps one row of the dbo.dgmAttributeTypes table for LINQ to SQL and reports edits through change
 * notifications. Each column property compares the new value with its backing field. Only on a
 * real change does it raise PropertyChanging, store the value and raise PropertyChanged, so a
 * tracking DataContext hears of the edit both before and after it happens. The dgmTypeAttribute
 * property is the foreign-key side of a link whose other side is the dgmAttributeTypes set on
 * dgmTypeAttribute. Setting it moves this object between those sets and copies the parent's
 * attributeID into this row. Once the link holds a value, attributeID can no longer be changed
 * directly.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.dgmAttributeTypes")]
	public class dgmAttributeType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event,
		/// so listeners learn that something is about to change but not which property.
		/// PropertyChanged, by contrast, gets a fresh args object that names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _attributeID;
		
		private string _attributeName;
		
		private string _description;
		
		private System.Nullable<short> _graphicID;
		
		private System.Nullable<double> _defaultValue;
		
		private System.Nullable<bool> _published;
		
		private string _displayName;
		
		private System.Nullable<byte> _unitID;
		
		private System.Nullable<bool> _stackable;
		
		private System.Nullable<bool> _highIsGood;
		
		private System.Nullable<byte> _categoryID;
		
		/// <summary>
		/// Holds the linked dgmTypeAttribute. Its HasLoadedOrAssignedValue flag decides whether
		/// attributeID may still be set directly, and whether the association setter runs even when
		/// the same entity is assigned again.
		/// </summary>
		private EntityRef<dgmTypeAttribute> _dgmTypeAttribute;
		
		public dgmAttributeType()
		{
			// Starts with no entity assigned and nothing loaded, so attributeID stays writable
			// until the link is set or loaded.
			this._dgmTypeAttribute = default(EntityRef<dgmTypeAttribute>);
		}
		
		/// <summary>
		/// Primary key and also the foreign key to dgmTypeAttribute. The Storage setting lets LINQ
		/// to SQL fill the field directly when it materializes rows, without running this setter or
		/// its events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attributeID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short attributeID
		{
			get
			{
				return this._attributeID;
			}
			set
			{
				if ((this._attributeID != value))
				{
					// Once the link is loaded or assigned, the key must follow the linked entity,
					// so a direct change throws. Change it by assigning a different
					// dgmTypeAttribute, which copies that entity's attributeID.
					if (this._dgmTypeAttribute.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._attributeID = value;
					this.SendPropertyChanged("attributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attributeName", DbType="VarChar(100)")]
		public string attributeName
		{
			get
			{
				return this._attributeName;
			}
			set
			{
				if ((this._attributeName != value))
				{
					this.SendPropertyChanging();
					this._attributeName = value;
					this.SendPropertyChanged("attributeName");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_defaultValue", DbType="Float")]
		public System.Nullable<double> defaultValue
		{
			get
			{
				return this._defaultValue;
			}
			set
			{
				// The lifted comparison treats null and 0.0 as different, so going from null to
				// 0.0 raises both events while null to null raises none.
				if ((this._defaultValue != value))
				{
					this.SendPropertyChanging();
					this._defaultValue = value;
					this.SendPropertyChanged("defaultValue");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitID", DbType="TinyInt")]
		public System.Nullable<byte> unitID
		{
			get
			{
				return this._unitID;
			}
			set
			{
				if ((this._unitID != value))
				{
					this.SendPropertyChanging();
					this._unitID = value;
					this.SendPropertyChanged("unitID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stackable", DbType="Bit")]
		public System.Nullable<bool> stackable
		{
			get
			{
				return this._stackable;
			}
			set
			{
				if ((this._stackable != value))
				{
					this.SendPropertyChanging();
					this._stackable = value;
					this.SendPropertyChanged("stackable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_highIsGood", DbType="Bit")]
		public System.Nullable<bool> highIsGood
		{
			get
			{
				return this._highIsGood;
			}
			set
			{
				if ((this._highIsGood != value))
				{
					this.SendPropertyChanging();
					this._highIsGood = value;
					this.SendPropertyChanged("highIsGood");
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
					this.SendPropertyChanging();
					this._categoryID = value;
					this.SendPropertyChanged("categoryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="dgmTypeAttribute_dgmAttributeType", Storage="_dgmTypeAttribute", ThisKey="attributeID", OtherKey="attributeID", IsForeignKey=true)]
		public dgmTypeAttribute dgmTypeAttribute
		{
			get
			{
				return this._dgmTypeAttribute.Entity;
			}
			set
			{
				dgmTypeAttribute previousValue = this._dgmTypeAttribute.Entity;
				// The second test makes the first assignment run even when the value matches. For
				// example, assigning null to a fresh object still marks the link as assigned and
				// zeroes the key.
				if (((previousValue != value) 
							|| (this._dgmTypeAttribute.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. When the removal calls back into
						// this setter with null, the old and new values are then both null with an
						// assigned value, so that call does nothing instead of recursing.
						this._dgmTypeAttribute.Entity = null;
						previousValue.dgmAttributeTypes.Remove(this);
					}
					// Assigned before Add for the same reason: Add's attach callback sets this
					// property to the same entity, which now matches and is skipped.
					this._dgmTypeAttribute.Entity = value;
					if ((value != null))
					{
						value.dgmAttributeTypes.Add(this);
						// Keeps the key column in step with the parent without raising an
						// attributeID event. For example, linking to a dgmTypeAttribute whose
						// attributeID is 12 sets this row's attributeID to 12.
						this._attributeID = value.attributeID;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._attributeID = default(short);
					}
					this.SendPropertyChanged("dgmTypeAttribute");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field write so a tracking context can record the old state. It is
		/// always sent without a property name.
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
	}
}
#pragma warning restore 1591
