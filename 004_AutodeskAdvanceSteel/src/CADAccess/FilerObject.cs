/*
 * Managed base wrapper around a native FilerObject pointer. It defines the enums shared by every
 * derived class, gives the pointer out raw, and releases it through ReleaseNative. Equality and
 * hashing go by ObjectId rather than by reference, so two wrappers compare equal when they report
 * the same ObjectId. Derived classes override Type, IsKindOf, Accept and Dispose, and chain back
 * to this class. Dispose(true) is the usual way to end the wrapper's hold on the pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.CADAccess
{
	public partial class FilerObject : IDisposable
	{

		public enum eContourTypes
		{
			RECTANGLE,
			CIRCLE,
			POLYGONE,
			CONTOUR_UNDEFINED
		};

		public enum eFilletTypes
		{
			kFilletConvex,
			kFilletConcav,
			kFilletStraight
		};

		/// <summary>
		/// Values are set explicitly and are not in order, so adding members must not renumber
		/// existing ones; Type() returns them and IsKindOf compares against them.
		/// </summary>
		public enum eObjectType
		{
			kUnknown = 0,
			kFilerObject,
			kConstructionElem,
			kActConstructionElem,
			kAtomicElem,
			kConstructionRule = 10,
			kConstructionFeatureRule = 14,
			kNode = 26,
			kMainAlias = 750,
			kExternalConElement = 376,
			kCamera = 90,
			kBeam = 200,
			kStraightBeam = 203,
			kBentBeamBase = 255,
			kBentBeam = 214,
			kPolyBeam = 218,
			kConcreteBentBeam = 223,
			kCompoundBeam = 216,
			kCompoundStraightBeam = 217,
			kConcreteBeam = 220,
			kUnfoldedStraightBeam = 215,
			kTimberBeam = 221,
			kBeamTapered = 225,
			kFeatureObject = 5,
			kConnectionFeature = 16,
			kBeamShortening = 206,
			kBeamNotch = 208,
			kBeamNotch2Ortho = 210,
			kBeamNotchEx = 219,
			kBeamMultiContourNotch = 213,
			kBeamFeatEdge = 226,
			kPlateFeat = 301,
			kPlateFeatVertex = 302,
			kPlateContourNotch = 306,
			kPlateFeatContour = 305,
			kPlateFeatEdge = 307,
			kPlateFeatVertFillet = 304,
			kPlateFeatWeldPreparation = 308,
			kPlateFeatWeldFillet = 310,
			kPlateFeatShortening = 316,
			kWeldPattern = 800,
			kWeldLevel = 801,
			kWeldStraight = 803,
			kConnectionHoleFeature = 1000,
			kConnectionHoleBeam = 1001,
			kConnectionHolePlate = 1002,
			kConnector = 1070,
			kGrid = 1050,
			kGrid1D = 1051,
			kGridRadial = 1053,
			kGridCircle = 1054,
			kBoltPattern = 400,
			kScrewBoltPattern = 401,
			kCountableScrewBoltPattern = 403,
			kCircleScrewBoltPattern = 402,
			kAnchorPattern = 407,
			kFinitRectScrewBoltPattern = 404,
			kInfinitRectScrewBoltPattern = 405,
			kInfinitMidScrewBoltPattern = 406,
			kPassiveConstructionObject = 6,
			kRuleParameterSet = 7,
			kConnection = 15,
			kConnectionConstructionObject = 17,
			kAutoConstructionObject = 18,
			kUserAutoConstructionObject = 19,
			kContourConstructionObject = 28,
			kAreaObject = 29,
			kOpeningObject = 30,
			kActiveConstructionConnectionObject = 31,
			kCompoundBaseConstructionObject = 55,
			kCompoundConstructionObject = 24,
			kTaperedConstructionObject = 56,
			kRuleApplicabilitySet = 603,
			kSpecialPart = 1100,
			kUserDefinedPoint = 1205,
			kBuildingStructureManager = 1402,
			kBuildingStructureManagerListObject = 1411,
			kBuildingStructureObject = 1403,
			kBuildingStructureTreeObject = 1406,
			kBuildingStructureItem = 1404,
			kModelViewObject = 1405,
			kLevelObject = 1407,
			kWorkingPlane = 1409,
			kObjectsGroup = 1408,
			kObjectsQuery = 1410,
			kPlateBase = 250,
			kPlate = 300,
			kPlateFold = 312,
			kPlateFoldRelation = 313,
			kFoldedPlate = 314,
			kGrating = 315,
			kWall = 335,
			kSlab = 336,
			kFootingIsolated = 337,
			kWorkArea = 1220,
			kUserDefinedConnection = 27,
			kUserDefinedConnectionInstance = 199
		}
		
		public enum eOpenMode
		{
			kNotOpened = 0,
			kNormal,
			kToShadow
		};

		/// <summary>
		/// Native object being wrapped; null after the parameterless constructor or after
		/// ReleaseNative.
		/// </summary>
		protected unsafe ASObjectsAPI.FilerObject* m_pFilerObject;

		[CLSCompliant(false)]
		protected unsafe FilerObject(ASObjectsAPI.FilerObject* filerObj)
		{
			this.m_pFilerObject = filerObj;
		}

		protected unsafe FilerObject()
		{
			this.m_pFilerObject = null;
		}

		/// <summary>
		/// Hands a non-null pointer to Module1.fdd and then nulls the field, so a second call skips
		/// the native call.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			ASObjectsAPI.FilerObject* pFilerObject = this.m_pFilerObject;
			if (pFilerObject != null)
			{
				Module1.fdd(pFilerObject);
			}
			this.m_pFilerObject = null;
		}

		private void Cleanup()
		{
			this.ReleaseNative();
		}

		/// <summary>
		/// Returns false for null and for objects that are not FilerObject; otherwise compares
		/// ObjectIds. GC.KeepAlive keeps this wrapper reachable until the comparison is finished.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(obj, null))
			{
				GC.KeepAlive(this);
				return false;
			}
			FilerObject filerObject = obj as FilerObject;
			// Uses the overloaded ==, which for a null right operand ends in a reference test
			// rather than recursing into Equals.
			if (!(null == filerObject))
			{
				ObjectId objectId = filerObject.GetObjectId();
				bool result = this.GetObjectId() == objectId;
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe virtual bool Equals(FilerObject obj)
		{
			if (object.ReferenceEquals(obj, null))
			{
				GC.KeepAlive(this);
				return false;
			}
			ObjectId objectId = obj.GetObjectId();
			bool result = this.GetObjectId() == objectId;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Both null, or the same instance, gives true; a null left with a non-null right gives
		/// false; any other case goes to the virtual Equals(FilerObject), which returns false when
		/// obj2 is null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator ==(FilerObject obj1, FilerObject obj2)
		{
			if (object.ReferenceEquals(obj1, obj2))
			{
				return true;
			}
			if (object.ReferenceEquals(obj1, null))
			{
				return false;
			}
			return obj1.Equals(obj2);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(FilerObject obj1, FilerObject obj2)
		{
			return !(obj1 == obj2);
		}
		
		/// <summary>
		/// Uses the same ObjectId as Equals, so equal wrappers hash alike; a null ObjectId hashes
		/// to 0.
		/// </summary>
		public override int GetHashCode()
		{
			ObjectId objectId = this.GetObjectId();
			if (null == objectId)
			{
				GC.KeepAlive(this);
				return 0;
			}
			int hashCode = objectId.GetHashCode();
			GC.KeepAlive(this);
			return hashCode;
		}

		/// <summary>
		/// Write-only; every assignment calls SetLayer with true as the second argument.
		/// </summary>
		public string Layer
		{
			set
			{
				this.SetLayer(value, true);
			}
		}
		
		/// <summary>
		/// Returns the stored pointer as is, which is null once ReleaseNative has run.
		/// </summary>
		public unsafe ASObjectsAPI.FilerObject* GetFilerObject()
		{
			return this.m_pFilerObject;
		}

		public virtual void Accept(IVisitor visitor)
		{
			visitor.visit_FilerObject(this);
		}

		/// <summary>
		/// Both branches end in ReleaseNative, the disposing one by way of Cleanup.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Cleanup();
				return;
			}
			this.ReleaseNative();
		}

		/// <summary>
		/// Releases the native pointer, then suppresses finalization so the release is not
		/// repeated.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
