// The README's start: what a caller of the library does, here against the SQL Server stand-in.
using System;
using System.Data.Linq;
using System.Linq;
using Hostel;

namespace Example
{
	static class Program
	{
		static void Main(string[] args)
		{
			// The server comes from the first argument, or localhost if none is given; all these
			// fields must be set before connstring is built from them, and cn must get that string
			// before the first DataContext uses it.
			DataConnection.Server = args.Length > 0 ? args[0] : "localhost";
			DataConnection.Database = "School";
			DataConnection.User = "sa";
			DataConnection.Password = "example";
			DataConnection.connstring = "Data Source=" + DataConnection.Server + ";Initial Catalog=" + DataConnection.Database + ";User ID=" + DataConnection.User + ";Password=" + DataConnection.Password;
			DataConnection.cn.ConnectionString = DataConnection.connstring;
			DataConnection.SchoolId = 1;
			DataConnection.SchoolName = "Green Valley School";

			var db = new DataContext(DataConnection.cn);
			var hostel = new Hostel_Master { Hostel_Name = "North Wing", Hostel_Floors = 3, Sc_id = DataConnection.SchoolId };
			db.GetTable<Hostel_Master>().InsertOnSubmit(hostel);
			// Annexe leaves Hostel_Floors unset, so the listing below prints not recorded for it.
			db.GetTable<Hostel_Master>().InsertOnSubmit(new Hostel_Master { Hostel_Name = "Annexe", Sc_id = DataConnection.SchoolId });
			// ExecuteCommand turns the {0}, {1} and {2} placeholders into parameters and runs each
			// INSERT at once, not at SubmitChanges.
			foreach (var section in new[] { "A", "B" })
				db.ExecuteCommand("INSERT INTO [dbo].[Class_Master] ([CLASS], [SECTION], [Sc_id]) VALUES ({0}, {1}, {2})", "X", section, DataConnection.SchoolId);
			var room = new Hostel_RoomNo_Master();
			foreach (var bedNo in new[] { "101-A", "101-B" })
				room.Hostel_Bed_Masters.Add(new Hostel_Bed_Master { Bed_No = bedNo });
			db.GetTable<Hostel_RoomNo_Master>().InsertOnSubmit(room);
			// This first save gives hostel and room their stored ids, which the assignments below
			// copy as plain values.
			db.SubmitChanges();
			foreach (var bed in room.Hostel_Bed_Masters)
				db.GetTable<Hostel_BedAssign_Master>().InsertOnSubmit(new Hostel_BedAssign_Master { Hostel_Bed_Master = bed, Stu_Registration = new Stu_Registration(), Hostel_Id = hostel.Hostel_Id, RoomType_Id = 1, RoomNo_Id = room.RoomNo_Id, Date = DateTime.Today });
			db.SubmitChanges();

			// A fresh DataContext has no cached entities, so the listings below read back what was
			// stored rather than the objects made above.
			db = new DataContext(DataConnection.cn);
			Console.WriteLine("Hostels of " + DataConnection.SchoolName + ":");
			foreach (var h in db.GetTable<Hostel_Master>().Where(h => h.Sc_id == DataConnection.SchoolId))
				Console.WriteLine("  " + h.Hostel_Id + " " + h.Hostel_Name + ", floors: " + (h.Hostel_Floors.HasValue ? h.Hostel_Floors.ToString() : "not recorded"));
			Console.WriteLine("Classes:");
			foreach (var c in db.GetTable<Class_Master>().Where(c => c.Sc_id == DataConnection.SchoolId))
				Console.WriteLine("  " + c.Class_ID + " " + c.CLASS + "-" + c.SECTION);
			Console.WriteLine("Beds of room " + room.RoomNo_Id + ":");
			foreach (var bed in db.GetTable<Hostel_RoomNo_Master>().Single(r => r.RoomNo_Id == room.RoomNo_Id).Hostel_Bed_Masters)
				Console.WriteLine("  " + bed.Bed_Id + " " + bed.Bed_No);
			Console.WriteLine("Assignments:");
			foreach (var a in db.GetTable<Hostel_BedAssign_Master>().Where(a => a.RoomNo_Id == room.RoomNo_Id))
				Console.WriteLine("  " + a.StuBedAssID + ": bed " + a.Hostel_Bed_Master.Bed_No + ", student " + a.Stu_Registration.STU_ID + ", hostel " + a.Hostel_Id + ", " + a.Date.ToString("yyyy-MM-dd"));
		}
	}
}
