// Stands in for the host CAD program's managed link types (object ids and databases), which are
// not rebuilt here. See README.

namespace Autodesk.AdvanceSteel.CADLink.Database
{
	/// <summary>
	/// The id of an object in a host database. Ids are equal when their handles are, and == with
	/// null holds only for null.
	/// </summary>
	public sealed class ObjectId
	{
		internal ObjectId(long handle)
		{
			Handle = handle;
		}

		public long Handle { get; }

		public override bool Equals(object obj)
		{
			return obj is ObjectId other && other.Handle == Handle;
		}

		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}

		public static bool operator ==(ObjectId id1, ObjectId id2)
		{
			return ReferenceEquals(id1, null) ? ReferenceEquals(id2, null) : id1.Equals(id2);
		}

		public static bool operator !=(ObjectId id1, ObjectId id2)
		{
			return !(id1 == id2);
		}

		public override string ToString()
		{
			return "(" + Handle + ")";
		}
	}

	/// <summary>
	/// A host database, as the resolver interfaces name it.
	/// </summary>
	public class Database
	{
	}
}
