// Stands in for the host CAD program's native object API, which is not rebuilt here: the opaque
// native types that the object model (part 004) points to, and the statics it calls on them. A
// pointer to any of them is a handle of the in-memory host (Host.cs); see README.

using System.Collections.Generic;
using HostStandIn;

namespace ASObjectsAPI
{
	public struct FilerObject
	{
		/// <summary>
		/// The host's object types, with the values of the object model's FilerObject.eObjectType.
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

		private static readonly Dictionary<eObjectType, eObjectType> s_parents = new Dictionary<eObjectType, eObjectType>();

		static FilerObject()
		{
			Derive(eObjectType.kFilerObject, eObjectType.kConstructionElem, eObjectType.kConstructionRule);
			Derive(eObjectType.kConstructionRule, eObjectType.kConstructionFeatureRule);
			Derive(eObjectType.kConstructionElem, eObjectType.kActConstructionElem, eObjectType.kPassiveConstructionObject, eObjectType.kCompoundBaseConstructionObject,
				eObjectType.kGrid, eObjectType.kPlateFoldRelation, eObjectType.kBuildingStructureManager, eObjectType.kBuildingStructureManagerListObject,
				eObjectType.kBuildingStructureObject, eObjectType.kBuildingStructureTreeObject, eObjectType.kBuildingStructureItem);
			Derive(eObjectType.kBuildingStructureItem, eObjectType.kLevelObject, eObjectType.kWorkingPlane, eObjectType.kObjectsGroup, eObjectType.kObjectsQuery);
			Derive(eObjectType.kActConstructionElem, eObjectType.kAtomicElem, eObjectType.kFeatureObject, eObjectType.kConnection, eObjectType.kExternalConElement);
			Derive(eObjectType.kAtomicElem, eObjectType.kMainAlias, eObjectType.kBoltPattern, eObjectType.kWeldPattern, eObjectType.kSpecialPart, eObjectType.kConnector);
			Derive(eObjectType.kMainAlias, eObjectType.kBeam, eObjectType.kPlateBase);
			Derive(eObjectType.kBeam, eObjectType.kStraightBeam, eObjectType.kBentBeamBase, eObjectType.kPolyBeam, eObjectType.kCompoundBeam, eObjectType.kConcreteBeam, eObjectType.kTimberBeam);
			Derive(eObjectType.kStraightBeam, eObjectType.kUnfoldedStraightBeam);
			Derive(eObjectType.kBentBeamBase, eObjectType.kBentBeam, eObjectType.kConcreteBentBeam);
			Derive(eObjectType.kCompoundBeam, eObjectType.kCompoundStraightBeam);
			Derive(eObjectType.kPlateBase, eObjectType.kPlate, eObjectType.kSlab, eObjectType.kFootingIsolated);
			Derive(eObjectType.kPlate, eObjectType.kPlateFold, eObjectType.kGrating);
			Derive(eObjectType.kBoltPattern, eObjectType.kScrewBoltPattern);
			Derive(eObjectType.kScrewBoltPattern, eObjectType.kCountableScrewBoltPattern, eObjectType.kCircleScrewBoltPattern, eObjectType.kAnchorPattern);
			Derive(eObjectType.kCountableScrewBoltPattern, eObjectType.kFinitRectScrewBoltPattern, eObjectType.kInfinitRectScrewBoltPattern, eObjectType.kInfinitMidScrewBoltPattern);
			Derive(eObjectType.kWeldPattern, eObjectType.kWeldLevel);
			Derive(eObjectType.kFeatureObject, eObjectType.kConnectionFeature, eObjectType.kBeamShortening, eObjectType.kBeamNotch, eObjectType.kBeamMultiContourNotch, eObjectType.kBeamFeatEdge, eObjectType.kPlateFeat);
			Derive(eObjectType.kBeamNotch, eObjectType.kBeamNotch2Ortho, eObjectType.kBeamNotchEx);
			Derive(eObjectType.kConnectionFeature, eObjectType.kConnectionHoleFeature);
			Derive(eObjectType.kConnectionHoleFeature, eObjectType.kConnectionHoleBeam, eObjectType.kConnectionHolePlate);
			Derive(eObjectType.kPlateFeat, eObjectType.kPlateFeatContour);
			Derive(eObjectType.kPassiveConstructionObject, eObjectType.kActiveConstructionConnectionObject, eObjectType.kConnectionConstructionObject, eObjectType.kAutoConstructionObject);
			Derive(eObjectType.kActiveConstructionConnectionObject, eObjectType.kContourConstructionObject);
			Derive(eObjectType.kContourConstructionObject, eObjectType.kAreaObject, eObjectType.kOpeningObject);
			Derive(eObjectType.kCompoundBaseConstructionObject, eObjectType.kCompoundConstructionObject, eObjectType.kTaperedConstructionObject);
			Derive(eObjectType.kGrid, eObjectType.kGrid1D, eObjectType.kGridCircle);
		}

		private static void Derive(eObjectType baseType, params eObjectType[] types)
		{
			foreach (eObjectType type in types)
				s_parents[type] = baseType;
		}

		/// <summary>
		/// True when type is baseType or derives from it in the host's class tree.
		/// </summary>
		public static bool IsKindOf(eObjectType type, eObjectType baseType)
		{
			for (eObjectType t = type; ; t = s_parents[t])
			{
				if (t == baseType)
					return true;
				if (!s_parents.ContainsKey(t))
					return false;
			}
		}
	}

	public struct Document
	{
	}

	public struct OpenDatabase
	{
	}

	public unsafe struct Transaction
	{
	}

	/// <summary>
	/// States of a transaction that the host reports to its reactor.
	/// </summary>
	public enum TransactionState
	{
		AboutToStart,
		Started,
		AboutToEnd,
		Ended,
		AboutToCancel,
		Canceled
	}

	public unsafe delegate void TransactionReactor(TransactionState state, OpenDatabase* database);

	public struct ClassTypeFilter
	{
	}

	public struct DatabaseIterator
	{
	}

	public struct ConstructionElement
	{
	}

	public struct PassiveConstructionObject
	{
	}

	public struct PlateBase
	{
	}

	public struct Plate
	{
	}

	public struct BentBeamBase
	{
	}

	public struct PolyBeam
	{
	}

	public struct ScrewBoltPattern
	{
	}

	public struct AnchorPattern
	{
	}

	public struct ConnectionHoleFeature
	{
	}

	public struct PlateFeat
	{
	}

	public unsafe struct Grating
	{
		/// <summary>
		/// A grating on the closed outline in the current document; null for fewer than three
		/// vertices or without a document.
		/// </summary>
		public static Grating* Create(AstGeomPolyline3d* poly)
		{
			return (Grating*)Host.CreateFromOutline(poly, FilerObject.eObjectType.kGrating);
		}
	}

	public unsafe struct BuildingStructureManager
	{
		/// <summary>
		/// The building structure manager of the current document; null without a document.
		/// </summary>
		public static BuildingStructureManager* getBuildingStructureManager()
		{
			return Host.Current == null ? null : (BuildingStructureManager*)Host.Pointer(Host.Current.BuildingStructureManager);
		}

		/// <summary>
		/// Links the element into the building structure of the database.
		/// </summary>
		public static void linkObject(ConstructionElement* element, OpenDatabase* database)
		{
			HostObject item = Host.ObjectAt(element);
			Host.Get<HostDocument>(database).LinkedObjects.Add(item.Id);
		}
	}

	public unsafe struct BuildingStructureTreeObjectData
	{
		public static BuildingStructureTreeObjectData* Create()
		{
			return (BuildingStructureTreeObjectData*)Host.Register(new Dictionary<string, string>());
		}

		public static void Release(BuildingStructureTreeObjectData* node)
		{
			Host.Unregister(node);
		}
	}

	public unsafe struct GridElement
	{
		public static void Release(GridElement* element)
		{
			Host.Unregister(element);
		}
	}

	public unsafe struct WorkAreaHandlerCPP
	{
		public static void Release(WorkAreaHandlerCPP* handler)
		{
			Host.Unregister(handler);
		}
	}
}

/// <summary>
/// The host's CAD database, and the application services that hold the working one.
/// </summary>
public struct AcDbDatabase
{
}

public struct AcDbHostApplicationServices
{
}

/// <summary>
/// A document the host derives from the model: a drawing, a bill of materials or an NC file.
/// </summary>
public struct AstDerivedDocument
{
}
