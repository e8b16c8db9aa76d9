/*
 * Maps hostel tables to LINQ to SQL entity classes: hostels, rooms, beds, bed assignments,
 * students and classes. Each mapped property is tied to a database column, and each link between
 * rows uses an EntityRef on the child side and an EntitySet on the parent side. Setting a child's
 * reference updates the parent's set and copies the key into the child's id field. Adding to or
 * removing from a parent's set runs a callback that sets the child's reference, so either side can
 * be changed and the other follows. Most setters raise a changing notice before the write and a
 * changed notice after it.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Hostel
{
	/// <summary>
	/// One row per bed assignment. Bed_Id and STU_ID are foreign keys backed by object references.
	/// RoomType_Id, RoomNo_Id and Hostel_Id are plain columns with no association here, so setting
	/// them changes only the stored number.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Hostel_BedAssign_Master")]
	public class Hostel_BedAssign_Master : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared argument with an empty property name serves every changing notice, so a
		/// listener learns that the object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StuBedAssID;
		
		private int _RoomType_Id;
		
		private int _RoomNo_Id;
		
		private int _Bed_Id;
		
		private int _STU_ID;
		
		private int _Hostel_Id;
		
		private System.DateTime _Date;
		
		/// <summary>
		/// Starts as an empty EntityRef that has neither a loaded nor an assigned value. While it
		/// stays that way, Bed_Id can be set directly.
		/// </summary>
		private EntityRef<Hostel_Bed_Master> _Hostel_Bed_Master;
		
		private EntityRef<Stu_Registration> _Stu_Registration;
		
		public Hostel_BedAssign_Master()
		{
			// Both references begin empty, which leaves the id setters unlocked until a reference
			// is loaded or assigned.
			this._Hostel_Bed_Master = default(EntityRef<Hostel_Bed_Master>);
			this._Stu_Registration = default(EntityRef<Stu_Registration>);
		}
		
		/// <summary>
		/// The database fills this identity key. AutoSync.OnInsert reads the new value back after
		/// the insert, so a new object holds 0 until its changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StuBedAssID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StuBedAssID
		{
			get
			{
				return this._StuBedAssID;
			}
			set
			{
				// Because of the equality guard, assigning the value already held raises no
				// notices and records no change.
				if ((this._StuBedAssID != value))
				{
					// The changing notice is sent before the field is written, so a listener can
					// still see the old value.
					this.SendPropertyChanging();
					this._StuBedAssID = value;
					this.SendPropertyChanged("StuBedAssID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoomType_Id", DbType="Int NOT NULL")]
		public int RoomType_Id
		{
			get
			{
				return this._RoomType_Id;
			}
			set
			{
				if ((this._RoomType_Id != value))
				{
					this.SendPropertyChanging();
					this._RoomType_Id = value;
					this.SendPropertyChanged("RoomType_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoomNo_Id", DbType="Int NOT NULL")]
		public int RoomNo_Id
		{
			get
			{
				return this._RoomNo_Id;
			}
			set
			{
				if ((this._RoomNo_Id != value))
				{
					this.SendPropertyChanging();
					this._RoomNo_Id = value;
					this.SendPropertyChanged("RoomNo_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bed_Id", DbType="Int NOT NULL")]
		public int Bed_Id
		{
			get
			{
				return this._Bed_Id;
			}
			set
			{
				if ((this._Bed_Id != value))
				{
					// Once the bed reference is loaded or assigned, the key can only change
					// through the Hostel_Bed_Master property. For example, after setting
					// Hostel_Bed_Master to a bed whose Bed_Id is 7, setting Bed_Id to 8 throws, so
					// the number and the object never disagree.
					if (this._Hostel_Bed_Master.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Bed_Id = value;
					this.SendPropertyChanged("Bed_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STU_ID", DbType="Int NOT NULL")]
		public int STU_ID
		{
			get
			{
				return this._STU_ID;
			}
			set
			{
				if ((this._STU_ID != value))
				{
					// Same lock as Bed_Id: after the student reference is loaded or assigned,
					// STU_ID can only change by assigning Stu_Registration.
					if (this._Stu_Registration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._STU_ID = value;
					this.SendPropertyChanged("STU_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hostel_Id", DbType="Int NOT NULL")]
		public int Hostel_Id
		{
			get
			{
				return this._Hostel_Id;
			}
			set
			{
				if ((this._Hostel_Id != value))
				{
					this.SendPropertyChanging();
					this._Hostel_Id = value;
					this.SendPropertyChanged("Hostel_Id");
				}
			}
		}
		
		/// <summary>
		/// A new object that never sets this holds DateTime.MinValue. SQL Server's datetime type
		/// cannot store that value, so the column must be set before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Hostel_Bed_Master_Hostel_BedAssign_Master", Storage="_Hostel_Bed_Master", ThisKey="Bed_Id", OtherKey="Bed_Id", IsForeignKey=true)]
		public Hostel_Bed_Master Hostel_Bed_Master
		{
			get
			{
				return this._Hostel_Bed_Master.Entity;
			}
			set
			{
				Hostel_Bed_Master previousValue = this._Hostel_Bed_Master.Entity;
				// The second condition lets the first assignment run even when the value is
				// unchanged. Assigning null on a fresh object therefore still marks the reference
				// as assigned, sets Bed_Id to 0 and locks the Bed_Id setter.
				if (((previousValue != value) 
							|| (this._Hostel_Bed_Master.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove runs the old bed's
						// detach callback, which assigns null back to this property. That nested
						// call then finds null equal to null with an assigned value, so it does
						// nothing.
						this._Hostel_Bed_Master.Entity = null;
						previousValue.Hostel_BedAssign_Masters.Remove(this);
					}
					// The new entity is stored before Add for the same reason. The attach callback
					// that Add triggers assigns this same bed back, and that nested call finds no
					// change.
					this._Hostel_Bed_Master.Entity = value;
					if ((value != null))
					{
						value.Hostel_BedAssign_Masters.Add(this);
						// Copies the bed's current key. For a bed not yet inserted, this is still
						// 0.
						this._Bed_Id = value.Bed_Id;
					}
					else
					{
						// Dropping the bed sets Bed_Id to 0 rather than leaving the old number in
						// place.
						this._Bed_Id = default(int);
					}
					// Only the association name is announced. Bed_Id was written through its
					// field, so no separate Bed_Id notice is raised.
					this.SendPropertyChanged("Hostel_Bed_Master");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stu_Registration_Hostel_BedAssign_Master", Storage="_Stu_Registration", ThisKey="STU_ID", OtherKey="STU_ID", IsForeignKey=true)]
		public Stu_Registration Stu_Registration
		{
			get
			{
				return this._Stu_Registration.Entity;
			}
			set
			{
				Stu_Registration previousValue = this._Stu_Registration.Entity;
				// Same sequence as the bed reference above, applied to the student and its set of
				// assignments, with the student's key copied into STU_ID or reset to 0.
				if (((previousValue != value) 
							|| (this._Stu_Registration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Stu_Registration.Entity = null;
						previousValue.Hostel_BedAssign_Masters.Remove(this);
					}
					this._Stu_Registration.Entity = value;
					if ((value != null))
					{
						value.Hostel_BedAssign_Masters.Add(this);
						this._STU_ID = value.STU_ID;
					}
					else
					{
						this._STU_ID = default(int);
					}
					this.SendPropertyChanged("Stu_Registration");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no handlers attached, this does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, each changed notice carries the property's name in a new
		/// argument object.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Implements neither notification interface, so setters announce nothing and any change
	/// detection has to compare stored values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Class_Master")]
	public class Class_Master
	{
		
		private int _Class_ID;
		
		private string _CLASS;

		private string _SECTION;

		private int _Sc_id;

		public Class_Master()
		{
		}
		
		/// <summary>
		/// AutoSync.Always reads the database value back after both inserts and updates, not only
		/// after inserts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Class_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Class_ID
		{
			get
			{
				return this._Class_ID;
			}
			set
			{
				if ((this._Class_ID != value))
				{
					this._Class_ID = value;
				}
			}
		}
		
		/// <summary>
		/// The field starts as null while the mapping forbids null, so CLASS must be assigned
		/// before the row is written. The same holds for SECTION below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string CLASS
		{
			get
			{
				return this._CLASS;
			}
			set
			{
				if ((this._CLASS != value))
				{
					this._CLASS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SECTION", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string SECTION
		{
			get
			{
				return this._SECTION;
			}
			set
			{
				if ((this._SECTION != value))
				{
					this._SECTION = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sc_id", DbType="Int NOT NULL")]
		public int Sc_id
		{
			get
			{
				return this._Sc_id;
			}
			set
			{
				if ((this._Sc_id != value))
				{
					this._Sc_id = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Stands alone: no association in this document points to it. Floors and Sc_id are nullable,
	/// so an unset value is stored as NULL rather than 0.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Hostel_Master")]
	public class Hostel_Master : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Hostel_Id;
		
		private string _Hostel_Name;
		
		private System.Nullable<int> _Hostel_Floors;

		private System.Nullable<int> _Sc_id;

		public Hostel_Master()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hostel_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Hostel_Id
		{
			get
			{
				return this._Hostel_Id;
			}
			set
			{
				if ((this._Hostel_Id != value))
				{
					this.SendPropertyChanging();
					this._Hostel_Id = value;
					this.SendPropertyChanged("Hostel_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hostel_Name", DbType="VarChar(200)")]
		public string Hostel_Name
		{
			get
			{
				return this._Hostel_Name;
			}
			set
			{
				if ((this._Hostel_Name != value))
				{
					this.SendPropertyChanging();
					this._Hostel_Name = value;
					this.SendPropertyChanged("Hostel_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hostel_Floors", DbType="Int")]
		public System.Nullable<int> Hostel_Floors
		{
			get
			{
				return this._Hostel_Floors;
			}
			set
			{
				// Nullable comparison: replacing null with 0 counts as a change and raises both
				// notices, while null replaced by null does not.
				if ((this._Hostel_Floors != value))
				{
					this.SendPropertyChanging();
					this._Hostel_Floors = value;
					this.SendPropertyChanged("Hostel_Floors");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sc_id", DbType="Int")]
		public System.Nullable<int> Sc_id
		{
			get
			{
				return this._Sc_id;
			}
			set
			{
				if ((this._Sc_id != value))
				{
					this.SendPropertyChanging();
					this._Sc_id = value;
					this.SendPropertyChanged("Sc_id");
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
	
	/// <summary>
	/// Sits between room and assignment: a bed optionally belongs to one room through RoomNo_Id and
	/// owns the set of assignments that point at it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Hostel_Bed_Master")]
	public class Hostel_Bed_Master : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Bed_Id;
		
		private string _Bed_No;
		
		private System.Nullable<int> _RoomNo_Id;
		
		private EntitySet<Hostel_BedAssign_Master> _Hostel_BedAssign_Masters;
		
		private EntityRef<Hostel_RoomNo_Master> _Hostel_RoomNo_Master;
		
		public Hostel_Bed_Master()
		{
			// The set is built with attach and detach callbacks, so adding an assignment to it or
			// removing one also sets that assignment's bed reference.
			this._Hostel_BedAssign_Masters = new EntitySet<Hostel_BedAssign_Master>(new Action<Hostel_BedAssign_Master>(this.attach_Hostel_BedAssign_Masters), new Action<Hostel_BedAssign_Master>(this.detach_Hostel_BedAssign_Masters));
			this._Hostel_RoomNo_Master = default(EntityRef<Hostel_RoomNo_Master>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bed_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Bed_Id
		{
			get
			{
				return this._Bed_Id;
			}
			set
			{
				if ((this._Bed_Id != value))
				{
					this.SendPropertyChanging();
					this._Bed_Id = value;
					this.SendPropertyChanged("Bed_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bed_No", DbType="VarChar(50)")]
		public string Bed_No
		{
			get
			{
				return this._Bed_No;
			}
			set
			{
				if ((this._Bed_No != value))
				{
					this.SendPropertyChanging();
					this._Bed_No = value;
					this.SendPropertyChanged("Bed_No");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoomNo_Id", DbType="Int")]
		public System.Nullable<int> RoomNo_Id
		{
			get
			{
				return this._RoomNo_Id;
			}
			set
			{
				if ((this._RoomNo_Id != value))
				{
					// Same lock as on the assignment's Bed_Id: once the room reference is loaded
					// or assigned, RoomNo_Id can only change through Hostel_RoomNo_Master.
					if (this._Hostel_RoomNo_Master.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._RoomNo_Id = value;
					this.SendPropertyChanged("RoomNo_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Hostel_Bed_Master_Hostel_BedAssign_Master", Storage="_Hostel_BedAssign_Masters", ThisKey="Bed_Id", OtherKey="Bed_Id")]
		public EntitySet<Hostel_BedAssign_Master> Hostel_BedAssign_Masters
		{
			get
			{
				return this._Hostel_BedAssign_Masters;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the callbacks wired in the constructor stay in place.
				this._Hostel_BedAssign_Masters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Hostel_RoomNo_Master_Hostel_Bed_Master", Storage="_Hostel_RoomNo_Master", ThisKey="RoomNo_Id", OtherKey="RoomNo_Id", IsForeignKey=true)]
		public Hostel_RoomNo_Master Hostel_RoomNo_Master
		{
			get
			{
				return this._Hostel_RoomNo_Master.Entity;
			}
			set
			{
				Hostel_RoomNo_Master previousValue = this._Hostel_RoomNo_Master.Entity;
				// Same ordering as the bed reference on the assignment: clear, remove from the old
				// room, store, add to the new room. Each nested callback therefore sees no change.
				if (((previousValue != value) 
							|| (this._Hostel_RoomNo_Master.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Hostel_RoomNo_Master.Entity = null;
						previousValue.Hostel_Bed_Masters.Remove(this);
					}
					this._Hostel_RoomNo_Master.Entity = value;
					if ((value != null))
					{
						value.Hostel_Bed_Masters.Add(this);
						this._RoomNo_Id = value.RoomNo_Id;
					}
					else
					{
						// The key here is nullable, so a bed taken out of its room gets RoomNo_Id
						// null. By contrast, an assignment taken off its bed gets Bed_Id 0.
						this._RoomNo_Id = default(Nullable<int>);
					}
					this.SendPropertyChanged("Hostel_RoomNo_Master");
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

		/// <summary>
		/// Called when an assignment enters this bed's set. Setting its reference moves it: if it
		/// was on bed 3 and this bed's key is 5, the setter removes it from bed 3's set and sets
		/// its Bed_Id to 5.
		/// </summary>
		private void attach_Hostel_BedAssign_Masters(Hostel_BedAssign_Master entity)
		{
			this.SendPropertyChanging();
			entity.Hostel_Bed_Master = this;
		}
		
		/// <summary>
		/// Called when an assignment leaves this set. Clearing its reference resets its Bed_Id to
		/// 0.
		/// </summary>
		private void detach_Hostel_BedAssign_Masters(Hostel_BedAssign_Master entity)
		{
			this.SendPropertyChanging();
			entity.Hostel_Bed_Master = null;
		}
	}
	
	/// <summary>
	/// A room, with the set of beds in it; the set and the link on each bed are kept in step through the
	/// attach and detach callbacks.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Hostel_RoomNo_Master")]
	public class Hostel_RoomNo_Master : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RoomNo_Id;
		
		private EntitySet<Hostel_Bed_Master> _Hostel_Bed_Masters;
		
		public Hostel_RoomNo_Master()
		{
			// Wires the set's callbacks so that adding a bed here sets that bed's room reference,
			// and removing it clears the reference.
			this._Hostel_Bed_Masters = new EntitySet<Hostel_Bed_Master>(new Action<Hostel_Bed_Master>(this.attach_Hostel_Bed_Masters), new Action<Hostel_Bed_Master>(this.detach_Hostel_Bed_Masters));
		}
		
		/// <summary>
		/// The bed's nullable RoomNo_Id takes this identity value when a bed is linked to the room,
		/// so an unsaved room passes 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoomNo_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RoomNo_Id
		{
			get
			{
				return this._RoomNo_Id;
			}
			set
			{
				if ((this._RoomNo_Id != value))
				{
					this.SendPropertyChanging();
					this._RoomNo_Id = value;
					this.SendPropertyChanged("RoomNo_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Hostel_RoomNo_Master_Hostel_Bed_Master", Storage="_Hostel_Bed_Masters", ThisKey="RoomNo_Id", OtherKey="RoomNo_Id")]
		public EntitySet<Hostel_Bed_Master> Hostel_Bed_Masters
		{
			get
			{
				return this._Hostel_Bed_Masters;
			}
			set
			{
				this._Hostel_Bed_Masters.Assign(value);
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
		/// Raises this room's changing notice, then points the bed here. The bed's setter removes
		/// it from any earlier room's set and copies this key.
		/// </summary>
		private void attach_Hostel_Bed_Masters(Hostel_Bed_Master entity)
		{
			this.SendPropertyChanging();
			entity.Hostel_RoomNo_Master = this;
		}
		
		/// <summary>
		/// Clearing the bed's reference sets its RoomNo_Id to null.
		/// </summary>
		private void detach_Hostel_Bed_Masters(Hostel_Bed_Master entity)
		{
			this.SendPropertyChanging();
			entity.Hostel_RoomNo_Master = null;
		}
	}
	
	/// <summary>
	/// A registered student, with the set of bed assignments pointing at it, kept in step the same way.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Stu_Registration")]
	public class Stu_Registration : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _STU_ID;
		
		private EntitySet<Hostel_BedAssign_Master> _Hostel_BedAssign_Masters;
		
		public Stu_Registration()
		{
			// Wires the callbacks that keep each assignment's student reference in line with
			// membership of this set.
			this._Hostel_BedAssign_Masters = new EntitySet<Hostel_BedAssign_Master>(new Action<Hostel_BedAssign_Master>(this.attach_Hostel_BedAssign_Masters), new Action<Hostel_BedAssign_Master>(this.detach_Hostel_BedAssign_Masters));
		}
		
		/// <summary>
		/// When an assignment links to this student, its STU_ID copies this key. Before insert the
		/// key is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STU_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int STU_ID
		{
			get
			{
				return this._STU_ID;
			}
			set
			{
				if ((this._STU_ID != value))
				{
					this.SendPropertyChanging();
					this._STU_ID = value;
					this.SendPropertyChanged("STU_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stu_Registration_Hostel_BedAssign_Master", Storage="_Hostel_BedAssign_Masters", ThisKey="STU_ID", OtherKey="STU_ID")]
		public EntitySet<Hostel_BedAssign_Master> Hostel_BedAssign_Masters
		{
			get
			{
				return this._Hostel_BedAssign_Masters;
			}
			set
			{
				// As with the bed's set, only the contents are replaced, so the callbacks remain
				// attached.
				this._Hostel_BedAssign_Masters.Assign(value);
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
		/// Pointing the assignment at this student takes it off its previous student's set and
		/// copies this STU_ID into it.
		/// </summary>
		private void attach_Hostel_BedAssign_Masters(Hostel_BedAssign_Master entity)
		{
			this.SendPropertyChanging();
			entity.Stu_Registration = this;
		}
		
		/// <summary>
		/// Clearing the reference resets the assignment's STU_ID to 0, while its bed link is left
		/// unchanged.
		/// </summary>
		private void detach_Hostel_BedAssign_Masters(Hostel_BedAssign_Master entity)
		{
			this.SendPropertyChanging();
			entity.Stu_Registration = null;
		}
	}
}
