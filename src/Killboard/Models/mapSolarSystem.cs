/*
 * LINQ to SQL maps each solar system row to this entity. The ekbKills set keeps the link to kills
 * consistent from this side: it calls attach_ekbKills or detach_ekbKills whenever a kill is added
 * or removed, and those callbacks point the kill's mapSolarSystem at this object or clear it. Each
 * column setter raises PropertyChanging before the field changes and PropertyChanged after, and
 * only when the value really differs. That is how the data context learns which rows to update.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;


namespace Killboard.Models
{
	/// <summary>
	/// A solar system row, linked to the kills that happened in it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.mapSolarSystems")]
	public class mapSolarSystem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _solarSystemID;

		private string _solarSystemName;
		
		private EntitySet<ekbKill> _ekbKills;
		
		public mapSolarSystem()
		{
			// The set gets both callbacks from the start, so kills added later are wired back to
			// this system.
			this._ekbKills = new EntitySet<ekbKill>(new Action<ekbKill>(this.attach_ekbKills), new Action<ekbKill>(this.detach_ekbKills));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_solarSystemID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int solarSystemID
		{
			get
			{
				return this._solarSystemID;
			}
			set
			{
				if ((this._solarSystemID != value))
				{
					this.SendPropertyChanging();
					this._solarSystemID = value;
					this.SendPropertyChanged("solarSystemID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_solarSystemName", DbType="NVarChar(100)")]
		public string solarSystemName
		{
			get
			{
				return this._solarSystemName;
			}
			set
			{
				if ((this._solarSystemName != value))
				{
					this.SendPropertyChanging();
					this._solarSystemName = value;
					this.SendPropertyChanged("solarSystemName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="mapSolarSystem_ekbKill", Storage="_ekbKills", ThisKey="solarSystemID", OtherKey="SolarSystemID")]
		public EntitySet<ekbKill> ekbKills
		{
			get
			{
				return this._ekbKills;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the attach and detach callbacks still run for each kill.
				this._ekbKills.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared args object with an empty name serves every changing notification, since the
		/// notification never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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

		private void attach_ekbKills(ekbKill entity)
		{
			this.SendPropertyChanging();
			entity.mapSolarSystem = this;
		}

		private void detach_ekbKills(ekbKill entity)
		{
			this.SendPropertyChanging();
			entity.mapSolarSystem = null;
		}
	}
}
