/*
 * Checks, with no database, that the entity classes keep both ends of each link in step: setting a
 * reference or adding to a collection updates the other side and copies the parent's key, moving
 * to another parent takes the object out of the first one's collection, and unlinking clears
 * reference and key. Writing a foreign key directly while its reference is set must throw
 * ForeignKeyReferenceAlreadyHasValueException.
 */
using System;
using System.Data.Linq;
using Hostel;
using Xunit;

namespace Hostel.Tests
{
	/// <summary>The link rules of the entity classes, which need no database.</summary>
	public class LinkTests
	{
		[Fact]
		public void BedFollowsItsRoom()
		{
			Hostel_RoomNo_Master first = new Hostel_RoomNo_Master { RoomNo_Id = 1 }, second = new Hostel_RoomNo_Master { RoomNo_Id = 2 };
			var bed = new Hostel_Bed_Master { Hostel_RoomNo_Master = first };
			Assert.Same(bed, Assert.Single(first.Hostel_Bed_Masters));
			Assert.Equal(1, bed.RoomNo_Id);
			Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => bed.RoomNo_Id = 2);

			second.Hostel_Bed_Masters.Add(bed);
			Assert.Empty(first.Hostel_Bed_Masters);
			Assert.Same(second, bed.Hostel_RoomNo_Master);
			Assert.Equal(2, bed.RoomNo_Id);

			second.Hostel_Bed_Masters.Remove(bed);
			Assert.Null(bed.Hostel_RoomNo_Master);
			Assert.Null(bed.RoomNo_Id);
		}

		[Fact]
		public void AssignmentFollowsItsBedAndStudent()
		{
			var bed = new Hostel_Bed_Master { Bed_Id = 5 };
			Stu_Registration first = new Stu_Registration { STU_ID = 7 }, second = new Stu_Registration { STU_ID = 8 };
			var assignment = new Hostel_BedAssign_Master { Hostel_Bed_Master = bed };
			first.Hostel_BedAssign_Masters.Add(assignment);
			Assert.Same(assignment, Assert.Single(bed.Hostel_BedAssign_Masters));
			Assert.Same(first, assignment.Stu_Registration);
			Assert.Equal(5, assignment.Bed_Id);
			Assert.Equal(7, assignment.STU_ID);
			Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => assignment.Bed_Id = 6);
			Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => assignment.STU_ID = 8);

			assignment.Stu_Registration = second;
			Assert.Empty(first.Hostel_BedAssign_Masters);
			Assert.Same(assignment, Assert.Single(second.Hostel_BedAssign_Masters));
			Assert.Equal(8, assignment.STU_ID);

			// Clearing the student's list unlinks only the student; the bed link stays until the
			// next line removes it.
			second.Hostel_BedAssign_Masters.Clear();
			assignment.Hostel_Bed_Master = null;
			Assert.Empty(bed.Hostel_BedAssign_Masters);
			Assert.Null(assignment.Stu_Registration);
			// STU_ID and Bed_Id are plain ints, so unlinking resets them to 0, where RoomNo_Id
			// above became null.
			Assert.Equal(0, assignment.STU_ID);
			Assert.Equal(0, assignment.Bed_Id);
		}
	}
}
