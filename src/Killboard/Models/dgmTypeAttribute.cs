/*
 * Maps one row of dbo.dgmTypeAttributes for LINQ to SQL, keyed by the pair typeID and attributeID,
 * with nullable int and float value columns. Column setters raise PropertyChanging and
 * PropertyChanged only when the value really differs from the backing field. The dgmAttributeTypes
 * set lists the dgmAttributeType rows whose attributeID matches this one. Its attach and detach
 * callbacks push each addition or removal to the child's dgmTypeAttribute property, so both sides
 * of the link stay consistent.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.dgmTypeAttributes")]
	public class dgmTypeAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _typeID;
		
		private short _attributeID;
		
		private System.Nullable<int> _valueInt;
		
		private System.Nullable<double> _valueFloat;
		
		private EntitySet<dgmAttributeType> _dgmAttributeTypes;
		
		public dgmTypeAttribute()
		{
			// Built with the two callbacks so that every Add, Remove or Assign on the set reaches
			// the child's reference.
			this._dgmAttributeTypes = new EntitySet<dgmAttributeType>(new Action<dgmAttributeType>(this.attach_dgmAttributeTypes), new Action<dgmAttributeType>(this.detach_dgmAttributeTypes));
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
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeID");
				}
			}
		}
		
		/// <summary>
		/// Part of the composite key. Changing it does not rewrite the attributeID already copied
		/// into linked dgmAttributeType rows.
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
					this.SendPropertyChanging();
					this._attributeID = value;
					this.SendPropertyChanged("attributeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valueInt", DbType="Int")]
		public System.Nullable<int> valueInt
		{
			get
			{
				return this._valueInt;
			}
			set
			{
				if ((this._valueInt != value))
				{
					this.SendPropertyChanging();
					this._valueInt = value;
					this.SendPropertyChanged("valueInt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valueFloat", DbType="Float")]
		public System.Nullable<double> valueFloat
		{
			get
			{
				return this._valueFloat;
			}
			set
			{
				if ((this._valueFloat != value))
				{
					this.SendPropertyChanging();
					this._valueFloat = value;
					this.SendPropertyChanged("valueFloat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="dgmTypeAttribute_dgmAttributeType", Storage="_dgmAttributeTypes", ThisKey="attributeID", OtherKey="attributeID")]
		public EntitySet<dgmAttributeType> dgmAttributeTypes
		{
			get
			{
				return this._dgmAttributeTypes;
			}
			set
			{
				// Assign replaces the set's contents with the given items rather than swapping the
				// set object, so the callbacks stay wired.
				this._dgmAttributeTypes.Assign(value);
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
		
		/// <summary>
		/// Marks this object as about to change, then sets the child's reference. The child's
		/// setter copies this attributeID into the child.
		/// </summary>
		private void attach_dgmAttributeTypes(dgmAttributeType entity)
		{
			this.SendPropertyChanging();
			entity.dgmTypeAttribute = this;
		}
		
		/// <summary>
		/// Clearing the child's reference also resets the child's attributeID to 0.
		/// </summary>
		private void detach_dgmAttributeTypes(dgmAttributeType entity)
		{
			this.SendPropertyChanging();
			entity.dgmTypeAttribute = null;
		}
	}
}
#pragma warning restore 1591
