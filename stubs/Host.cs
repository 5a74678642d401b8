// Stands in for the host CAD program, which is not rebuilt here: an in-memory model of open
// documents, one of them current, each with the objects of its database, locks and transactions.
// The host's own part (opening a model, making a document current) is the public surface of this
// class; the plug-in side reaches the model only through ASObjectsNative and ASObjectsAPI. See
// README.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;
using ObjectType = ASObjectsAPI.FilerObject.eObjectType;

namespace HostStandIn
{
	/// <summary>
	/// An object of a document's database: its id, type, layer and the properties that the object
	/// model reads and writes, as text (numbers invariant, points "x,y,z", point lists "p;p;...").
	/// </summary>
	public sealed class HostObject
	{
		internal HostObject(ObjectId id, ObjectType type)
		{
			Id = id;
			Type = type;
		}

		public ObjectId Id { get; }

		public ObjectType Type { get; }

		public string Layer { get; set; } = "0";

		public Dictionary<string, string> Properties { get; private set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Opens less closes through the object model.
		/// </summary>
		public int OpenCount { get; internal set; }

		public double Number(string name, double fallback)
		{
			return Properties.TryGetValue(name, out string text) ? double.Parse(text, CultureInfo.InvariantCulture) : fallback;
		}

		public double[][] Points(string name)
		{
			if (!Properties.TryGetValue(name, out string text) || text.Trim() == "")
				return new double[0][];
			return text.Split(';').Select(p => p.Split(',').Select(c => double.Parse(c, CultureInfo.InvariantCulture)).ToArray()).ToArray();
		}

		public void Point(string name, out double x, out double y, out double z)
		{
			double[] point = Points(name)[0];
			x = point[0];
			y = point[1];
			z = point[2];
		}

		internal HostObject Copy()
		{
			HostObject copy = (HostObject)MemberwiseClone();
			copy.Properties = new Dictionary<string, string>(Properties, StringComparer.OrdinalIgnoreCase);
			return copy;
		}
	}

	public sealed class HostDocument
	{
		internal HostDocument(string name)
		{
			Name = name;
			BuildingStructureManager = Add(ObjectType.kBuildingStructureManager);
		}

		public string Name { get; }

		public List<HostObject> Objects { get; private set; } = new List<HostObject>();

		public HostObject BuildingStructureManager { get; }

		public int LockCount { get; internal set; }

		/// <summary>
		/// The undo points marked in the document.
		/// </summary>
		public int UndoMarks { get; internal set; }

		/// <summary>
		/// Ids linked into the building structure.
		/// </summary>
		public List<ObjectId> LinkedObjects { get; } = new List<ObjectId>();

		/// <summary>
		/// The snapshots of the open transactions, innermost last.
		/// </summary>
		internal List<List<HostObject>> Transactions { get; } = new List<List<HostObject>>();

		public int OpenTransactions => Transactions.Count;

		/// <summary>
		/// The handle that stands for the document and its database.
		/// </summary>
		internal long Handle { get; set; }

		public HostObject Add(ObjectType type)
		{
			HostObject item = new HostObject(new ObjectId(Host.NextHandle()), type);
			Objects.Add(item);
			return item;
		}

		public HostObject Find(ObjectId id)
		{
			return Objects.FirstOrDefault(o => o.Id == id);
		}

		internal List<HostObject> Snapshot()
		{
			return Objects.Select(o => o.Copy()).ToList();
		}

		internal void Restore(List<HostObject> snapshot)
		{
			Objects = snapshot;
		}
	}

	public static unsafe class Host
	{
		private static readonly Dictionary<long, object> s_handles = new Dictionary<long, object>();
		private static long s_next = 0x1000;

		public static List<HostDocument> Documents { get; } = new List<HostDocument>();

		/// <summary>
		/// The current document; null when none is open.
		/// </summary>
		public static HostDocument Current { get; private set; }

		/// <summary>
		/// Whether the user edits an external reference in place.
		/// </summary>
		public static bool XRefEdit { get; set; }

		/// <summary>
		/// The working database of the application services.
		/// </summary>
		public static AcDbDatabase* WorkingDatabase { get; internal set; }

		internal static ASObjectsAPI.TransactionReactor Reactor;

		/// <summary>
		/// Opens a new empty document and makes it current.
		/// </summary>
		private static HostDocument NewDocument(string name)
		{
			HostDocument document = new HostDocument(name);
			document.Handle = (long)Register(document);
			Documents.Add(document);
			Current = document;
			return document;
		}

		/// <summary>
		/// Opens a model from a text file and makes it current. Each line that is not blank or a
		/// comment (#) is an object: its type without the k, then name=value properties, for
		/// example "Plate layer=Plates thickness=10 outline=0,0,0;2000,0,0;2000,3000,0".
		/// </summary>
		public static HostDocument OpenModel(string path)
		{
			HostDocument document = NewDocument(Path.GetFileNameWithoutExtension(path));
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				if (line == "" || line.StartsWith("#"))
					continue;
				string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				HostObject item = document.Add((ObjectType)Enum.Parse(typeof(ObjectType), "k" + words[0]));
				foreach (string word in words.Skip(1))
				{
					int equals = word.IndexOf('=');
					string name = word.Substring(0, equals), value = word.Substring(equals + 1);
					if (name.Equals("layer", StringComparison.OrdinalIgnoreCase))
						item.Layer = value;
					else
						item.Properties[name] = value;
				}
			}
			return document;
		}

		/// <summary>
		/// Makes the document current; with null no document is current.
		/// </summary>
		public static void MakeCurrent(HostDocument document)
		{
			Current = document;
		}

		/// <summary>
		/// A grid element the host hands to the object model.
		/// </summary>
		public static ASObjectsAPI.GridElement* NewGridElement()
		{
			return (ASObjectsAPI.GridElement*)Register(new object());
		}

		/// <summary>
		/// A document derived from the model (a drawing, a bill of materials, an NC file) with its
		/// approval status (a ConstructionElement.eApprovalStatus value).
		/// </summary>
		public static AstDerivedDocument* NewDerivedDocument(int approvalStatus)
		{
			return (AstDerivedDocument*)Register(new DerivedDocument { ApprovalStatus = approvalStatus });
		}

		internal sealed class DerivedDocument
		{
			public int ApprovalStatus;
		}

		/// <summary>
		/// Whether the pointer is a handle that the host has handed out and not yet released.
		/// </summary>
		public static bool IsLive(void* pointer)
		{
			return s_handles.ContainsKey((long)pointer) || FindObject(pointer) != null;
		}

		// ---- handles ----

		internal static long NextHandle()
		{
			return s_next += 16;
		}

		internal static void* Register(object value)
		{
			long handle = NextHandle();
			s_handles[handle] = value;
			return (void*)handle;
		}

		internal static void Unregister(void* pointer)
		{
			s_handles.Remove((long)pointer);
		}

		internal static T Get<T>(void* pointer) where T : class
		{
			return pointer != null && s_handles.TryGetValue((long)pointer, out object value) ? value as T : null;
		}

		/// <summary>
		/// The handle of a model object is its id, so it reaches the object also after a discarded
		/// transaction put back an earlier copy.
		/// </summary>
		internal static void* Pointer(HostObject item)
		{
			return item == null ? null : (void*)item.Id.Handle;
		}

		internal static HostObject FindObject(void* pointer)
		{
			return pointer == null ? null : Documents.SelectMany(d => d.Objects).FirstOrDefault(o => o.Id.Handle == (long)pointer);
		}

		/// <summary>
		/// The model object of a pointer; it must be one.
		/// </summary>
		internal static HostObject ObjectAt(void* pointer)
		{
			return FindObject(pointer) ?? throw new ArgumentException("No model object at this pointer.");
		}

		/// <summary>
		/// The document of a pointer, or the current one for null.
		/// </summary>
		internal static HostDocument DocumentAt(void* pointer)
		{
			return pointer == null ? Current : Get<HostDocument>(pointer);
		}

		// ---- the host's work ----

		internal static void Raise(ASObjectsAPI.TransactionState state, HostDocument document)
		{
			Reactor?.Invoke(state, (ASObjectsAPI.OpenDatabase*)DocumentPointer(document));
		}

		internal static void* DocumentPointer(HostDocument document)
		{
			return document == null ? null : (void*)document.Handle;
		}

		internal static string Format(params double[] values)
		{
			return string.Join(",", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// A plate-like object of the given type on a closed outline in the current document; null
		/// for fewer than three vertices or without a document.
		/// </summary>
		internal static void* CreateFromOutline(AstGeomPolyline3d* poly, ObjectType type)
		{
			if (Current == null || poly == null || poly->count < 3)
				return null;
			HostObject item = Current.Add(type);
			item.Properties["outline"] = string.Join(";", Enumerable.Range(0, poly->count).Select(i => Format(poly->vertices[i].x, poly->vertices[i].y, poly->vertices[i].z)));
			return Pointer(item);
		}

		internal static HostDocument DocumentOf(HostObject item)
		{
			return Documents.First(d => d.Objects.Contains(item));
		}

		/// <summary>
		/// The object of the same document whose name property is the value of this object's
		/// property; null when there is none.
		/// </summary>
		internal static HostObject Referenced(HostObject item, string property)
		{
			if (!item.Properties.TryGetValue(property, out string name))
				return null;
			return DocumentOf(item).Objects.FirstOrDefault(o => o.Properties.TryGetValue("name", out string other) && other == name);
		}
	}
}
