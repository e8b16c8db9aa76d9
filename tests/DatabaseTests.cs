/*
 * xUnit tests that check LINQ to SQL mappings of the hostel tables against a server that the
 * StandIn fixture starts. The IClassFixture creates one StandIn before this class's tests run, and
 * that fixture fills the static DataConnection fields. Every test then shares DataConnection.cn
 * and SchoolId. Tests in one class run one after another, so the test that clears the connection
 * string cannot disturb the others. Each test uses its own school id or looks rows up by generated
 * key, so rows left by other tests do not match.
 */
using System;
using System.Data.Linq;
using System.IO;
using System.Linq;
using Hostel;
using Xunit;

namespace Hostel.Tests
{
	/// <summary>Starts the SQL Server stand-in in this process and points DataConnection at it, as a caller does.</summary>
	public class StandIn
	{
		public StandIn()
		{
			// The returned port goes into Data Source as "host,port", the form the SQL Server
			// client expects.
			int port = SqlServer.Program.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hostel.sql"));
			DataConnection.Server = "127.0.0.1," + port;
			DataConnection.Database = "School";
			DataConnection.User = "sa";
			DataConnection.Password = "test";
			// connstring is kept separately so a test can restore cn after clearing it.
			DataConnection.connstring = "Data Source=" + DataConnection.Server + ";Initial Catalog=" + DataConnection.Database + ";User ID=" + DataConnection.User + ";Password=" + DataConnection.Password;
			DataConnection.cn.ConnectionString = DataConnection.connstring;
		}
	}

	/// <summary>Hostels, classes, rooms and bed assignments, each through a DataContext on DataConnection.cn.</summary>
	public class DatabaseTests : IClassFixture<StandIn>
	{
		[Fact]
		public void ConnectionNeedsItsString()
		{
			// Clearing the string makes the next query fail. The string is put back before the
			// final assertion so later tests can connect.
			DataConnection.cn.ConnectionString = null;
			var e = Assert.Throws<InvalidOperationException>(() => new DataContext(DataConnection.cn).GetTable<Hostel_Master>().ToList());
			Assert.Contains("ConnectionString", e.Message);
			DataConnection.cn.ConnectionString = DataConnection.connstring;
			Assert.NotNull(new DataContext(DataConnection.cn).GetTable<Hostel_Master>().ToList());
		}

		[Fact]
		public void HostelsOfTheSelectedSchool()
		{
			DataConnection.SchoolId = 2;
			var db = new DataContext(DataConnection.cn);
			var north = new Hostel_Master { Hostel_Name = "North", Sc_id = DataConnection.SchoolId };
			var south = new Hostel_Master { Hostel_Name = "South", Hostel_Floors = 0, Sc_id = DataConnection.SchoolId };
			// The row for school 3 exists only so the filter below has something to leave out.
			db.GetTable<Hostel_Master>().InsertAllOnSubmit(new[] { north, south, new Hostel_Master { Hostel_Name = "Other", Sc_id = 3 } });
			db.SubmitChanges();
			// SubmitChanges writes the server-generated identities back into the objects.
			Assert.NotEqual(0, north.Hostel_Id);
			Assert.NotEqual(north.Hostel_Id, south.Hostel_Id);

			// A fresh DataContext makes the values come from the server, not from objects the
			// previous context still holds.
			db = new DataContext(DataConnection.cn);
			var listed = db.GetTable<Hostel_Master>().Where(h => h.Sc_id == DataConnection.SchoolId).OrderBy(h => h.Hostel_Id).ToList();
			Assert.Equal(new[] { "North", "South" }, listed.Select(h => h.Hostel_Name));
			// North never set Hostel_Floors, so it reads back as null, while South reads back 0.
			// This shows null and zero are kept apart.
			Assert.Equal(new int?[] { null, 0 }, listed.Select(h => h.Hostel_Floors));
			// listed is tracked by db, so this change is sent as an update.
			listed[0].Hostel_Floors = 4;
			db.SubmitChanges();
			Assert.Equal(4, new DataContext(DataConnection.cn).GetTable<Hostel_Master>().Single(h => h.Hostel_Id == north.Hostel_Id).Hostel_Floors);
		}

		[Fact]
		public void ClassesOfTheSelectedSchool()
		{
			DataConnection.SchoolId = 4;
			var db = new DataContext(DataConnection.cn);
			// The {0} to {2} placeholders become parameters, and ExecuteCommand returns the
			// affected row count, 1 per insert.
			foreach (var section in new[] { "A", "B" })
				Assert.Equal(1, db.ExecuteCommand("INSERT INTO [dbo].[Class_Master] ([CLASS], [SECTION], [Sc_id]) VALUES ({0}, {1}, {2})", "IX", section, DataConnection.SchoolId));
			var classes = db.GetTable<Class_Master>().Where(c => c.Sc_id == DataConnection.SchoolId).ToList();
			Assert.Equal(new[] { "IX A", "IX B" }, classes.Select(c => c.CLASS + " " + c.SECTION));
			Assert.NotEqual(classes[0].Class_ID, classes[1].Class_ID);
			// Mono's LINQ to SQL throws a plain Exception here
			Assert.Contains("no primary key", Assert.ThrowsAny<Exception>(() => db.GetTable<Class_Master>().InsertOnSubmit(new Class_Master())).Message);
			Assert.Contains("no primary key", Assert.ThrowsAny<Exception>(() => db.GetTable<Class_Master>().DeleteOnSubmit(classes[0])).Message);
		}

		[Fact]
		public void RoomWithBeds()
		{
			var db = new DataContext(DataConnection.cn);
			var room = new Hostel_RoomNo_Master();
			// The beds are added through the association, so submitting the room also inserts them
			// and gives them its generated RoomNo_Id.
			room.Hostel_Bed_Masters.AddRange(new[] { new Hostel_Bed_Master { Bed_No = "1" }, new Hostel_Bed_Master { Bed_No = "2" } });
			db.GetTable<Hostel_RoomNo_Master>().InsertOnSubmit(room);
			db.SubmitChanges();
			Assert.NotEqual(0, room.RoomNo_Id);

			var beds = new DataContext(DataConnection.cn).GetTable<Hostel_RoomNo_Master>().Single(r => r.RoomNo_Id == room.RoomNo_Id).Hostel_Bed_Masters.ToList();
			// Sorting first keeps the check independent of the order the server returns rows.
			Assert.Equal(new[] { "1", "2" }, beds.Select(b => b.Bed_No).OrderBy(n => n));
			Assert.All(beds, b => Assert.Equal(room.RoomNo_Id, b.RoomNo_Id));
		}

		[Fact]
		public void BedGivenToStudent()
		{
			var db = new DataContext(DataConnection.cn);
			var date = new DateTime(2026, 9, 1, 10, 30, 0);
			var bed = new Hostel_Bed_Master { Bed_No = "7" };
			var student = new Stu_Registration();
			// The bed and the student are inserted through the associations. Hostel_Id,
			// RoomType_Id and RoomNo_Id are stored as plain values.
			var assignment = new Hostel_BedAssign_Master { Hostel_Bed_Master = bed, Stu_Registration = student, Hostel_Id = 1, RoomType_Id = 2, RoomNo_Id = 3, Date = date };
			db.GetTable<Hostel_BedAssign_Master>().InsertOnSubmit(assignment);
			db.SubmitChanges();
			Assert.NotEqual(0, assignment.StuBedAssID);
			Assert.Equal(bed.Bed_Id, assignment.Bed_Id);

			db = new DataContext(DataConnection.cn);
			var saved = Assert.Single(db.GetTable<Hostel_Bed_Master>().Single(b => b.Bed_Id == bed.Bed_Id).Hostel_BedAssign_Masters);
			Assert.Equal(new object[] { assignment.StuBedAssID, student.STU_ID, date, 1, 2, 3 }, new object[] { saved.StuBedAssID, saved.STU_ID, saved.Date, saved.Hostel_Id, saved.RoomType_Id, saved.RoomNo_Id });
			// One DataContext returns the same instance for one key, so reaching the assignment
			// through the student yields the object already reached through the bed.
			Assert.Same(saved, Assert.Single(db.GetTable<Stu_Registration>().Single(s => s.STU_ID == student.STU_ID).Hostel_BedAssign_Masters));
		}
	}
}
