/*
 * Gives every managed model object a type tag and a way back from native pointers. Type reports
 * the object's own kind, and IsKindOf answers for it: each subclass tests its own kind before
 * deferring to its base, so one check walks up the class chain. GetFilerObject reads the native
 * type of a pointer and builds the matching wrapper class, which is how opened database objects
 * come back as typed managed objects. GetObjectId and SetLayer forward to the host through the
 * stored native pointer.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.BuildingStructure;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.CADAccess
{
	public partial class FilerObject
	{
		/// <summary>
		/// Each subclass reports its own type; IsKindOf answers for it and every base.
		/// </summary>
		public virtual eObjectType Type()
		{
			// Reports the managed class, not the native type, so a plain FilerObject built by the
			// default case of GetFilerObject says kFilerObject whatever the host holds.
			return eObjectType.kFilerObject;
		}

		/// <summary>
		/// Marshals the bool as a single byte when the method is reached across the native
		/// boundary.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsKindOf(eObjectType objType)
		{
			// This is the end of the IsKindOf chain: the subclasses shown test their own kind,
			// defer to their base, and arrive here to match kFilerObject.
			return objType == eObjectType.kFilerObject;
		}

		/// <summary>
		/// The id of the model object; null without a native object.
		/// </summary>
		public unsafe ObjectId GetObjectId()
		{
			// Tests the pointer first, so a wrapper without a native object gives null instead of
			// calling the host.
			return m_pFilerObject == null ? null : ASObjectsNative.AsObjFilerObject_GetObjectId(m_pFilerObject);
		}

		public unsafe void SetLayer(string layer, [MarshalAs(UnmanagedType.U1)] bool bCreateIfMissing)
		{
			// bCreateIfMissing is passed through unchanged; what happens to a missing layer is
			// decided by the host.
			ASObjectsNative.AsObjFilerObject_SetLayer(m_pFilerObject, layer, bCreateIfMissing);
		}

		/// <summary>
		/// Wraps a native object in the managed class of its type; a type that no class of the
		/// object model stands for gets a plain FilerObject, and a null pointer gives null.
		/// </summary>
		[System.CLSCompliant(false)]
		public static unsafe FilerObject GetFilerObject(ASObjectsAPI.FilerObject* pObject)
		{
			// Returns before the type query, which would otherwise be handed a null pointer.
			if (pObject == null)
			{
				return null;
			}
			// The host's integer is cast to eObjectType; any value not listed falls to the
			// default, including base kinds such as kBeam or kMainAlias.
			switch ((eObjectType)ASObjectsNative.AsObjFilerObject_Type(pObject))
			{
				// Each case creates a new wrapper around the same pointer, so two calls for one
				// native object give two distinct managed objects.
				case eObjectType.kStraightBeam: return new StraightBeam(pObject);
				case eObjectType.kUnfoldedStraightBeam: return new UnfoldedStraightBeam(pObject);
				case eObjectType.kBentBeam: return new BentBeam(pObject);
				case eObjectType.kPolyBeam: return new PolyBeam(pObject);
				case eObjectType.kConcreteBentBeam: return new ConcreteBentBeam(pObject);
				case eObjectType.kCompoundStraightBeam: return new CompoundStraightBeam(pObject);
				case eObjectType.kConcreteBeam: return new ConcreteBeam(pObject);
				case eObjectType.kTimberBeam: return new TimberBeam(pObject);
				case eObjectType.kPlate: return new Plate(pObject);
				case eObjectType.kPlateFold: return new PlateFold(pObject);
				case eObjectType.kGrating: return new Grating(pObject);
				case eObjectType.kSlab: return new Slab(pObject);
				case eObjectType.kFootingIsolated: return new FootingIsolated(pObject);
				case eObjectType.kPlateFoldRelation: return new PlateFoldRelation(pObject);
				case eObjectType.kPlateFeatContour: return new PlateFeatContour(pObject);
				case eObjectType.kBeamShortening: return new BeamShortening(pObject);
				case eObjectType.kBeamNotch: return new BeamNotch(pObject);
				case eObjectType.kBeamNotch2Ortho: return new BeamNotch2Ortho(pObject);
				case eObjectType.kBeamNotchEx: return new BeamNotchEx(pObject);
				case eObjectType.kBeamMultiContourNotch: return new BeamMultiContourNotch(pObject);
				case eObjectType.kBeamFeatEdge: return new BeamFeatEdge(pObject);
				case eObjectType.kConnectionHoleBeam: return new ConnectionHoleBeam(pObject);
				case eObjectType.kConnectionHolePlate: return new ConnectionHolePlate(pObject);
				case eObjectType.kCircleScrewBoltPattern: return new CircleScrewBoltPattern(pObject);
				case eObjectType.kAnchorPattern: return new AnchorPattern(pObject);
				case eObjectType.kFinitRectScrewBoltPattern: return new FinitRectScrewBoltPattern(pObject);
				case eObjectType.kInfinitRectScrewBoltPattern: return new InfinitRectScrewBoltPattern(pObject);
				case eObjectType.kInfinitMidScrewBoltPattern: return new InfinitMidScrewBoltPattern(pObject);
				case eObjectType.kWeldLevel: return new WeldPoint(pObject);
				case eObjectType.kConnector: return new Connector(pObject);
				case eObjectType.kSpecialPart: return new SpecialPart(pObject);
				case eObjectType.kGrid: return new Grid(pObject);
				case eObjectType.kGrid1D: return new Grid1D(pObject);
				case eObjectType.kGridCircle: return new GridCircle(pObject);
				// Connection.Connection names the class inside the sibling Connection namespace,
				// which a bare Connection would resolve to.
				case eObjectType.kConnection: return new Connection.Connection(pObject);
				case eObjectType.kExternalConElement: return new ExternalConElement(pObject);
				case eObjectType.kActiveConstructionConnectionObject: return new ActiveConstructionConnectionObject(pObject);
				case eObjectType.kContourConstructionObject: return new ContourConstructionObject(pObject);
				case eObjectType.kAreaObject: return new AreaObject(pObject);
				case eObjectType.kOpeningObject: return new OpeningObject(pObject);
				case eObjectType.kConnectionConstructionObject: return new ConnectionConstructionObject(pObject);
				case eObjectType.kCompoundConstructionObject: return new CompoundConstructionObject(pObject);
				case eObjectType.kTaperedConstructionObject: return new TaperedConstructionObject(pObject);
				case eObjectType.kConstructionFeatureRule: return new ConstructionFeatureRule(pObject);
				case eObjectType.kBuildingStructureManager: return new BuildingStructureManager(pObject);
				case eObjectType.kBuildingStructureManagerListObject: return new BuildingStructureManagerListObject(pObject);
				case eObjectType.kBuildingStructureObject: return new BuildingStructureObject(pObject);
				case eObjectType.kBuildingStructureTreeObject: return new BuildingStructureTreeObject(pObject);
				case eObjectType.kBuildingStructureItem: return new BuildingStructureItem(pObject);
				case eObjectType.kLevelObject: return new LevelObject(pObject);
				case eObjectType.kWorkingPlane: return new WorkingPlane(pObject);
				case eObjectType.kObjectsGroup: return new ObjectsGroup(pObject);
				case eObjectType.kObjectsQuery: return new ObjectsQuery(pObject);
				// An unknown kind still gets a usable wrapper, so callers can use the FilerObject
				// members on anything the host returns.
				default: return new FilerObject(pObject);
			}
		}
	}
}
