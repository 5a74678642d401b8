/*
 * Declares one callback per managed model class for double dispatch, so an implementer handles
 * each class without type tests. Every class that FilerObject.GetFilerObject can create has a
 * method here, and so do base classes such as MainAlias, Beam and FeatureObject. The Accept
 * methods shown call only their own class's method and never a base's, so any handling shared
 * across a branch has to be forwarded by the implementer.
 */
using Autodesk.AdvanceSteel.BuildingStructure;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	/// <summary>
	/// Visits the objects of the model: Accept calls the visit_ method of the object's own class.
	/// </summary>
	public interface IVisitor
	{
		/// <summary>
		/// The methods are in alphabetical order, which has no effect on dispatch. Adding a model
		/// class means adding a method here and implementing it in every implementer.
		/// </summary>
		void visit_ActiveConstructionConnectionObject(ActiveConstructionConnectionObject obj);
		void visit_ActiveConstructionElement(ActiveConstructionElement obj);
		void visit_AnchorPattern(AnchorPattern obj);
		void visit_AreaObject(AreaObject obj);
		void visit_AtomicElement(AtomicElement obj);
		void visit_AutoConstructionObject(AutoConstructionObject obj);
		/// <summary>
		/// visit_Beam runs only from Beam's own Accept; a CompoundBeam, for one, calls
		/// visit_CompoundBeam instead.
		/// </summary>
		void visit_Beam(Beam obj);
		void visit_BeamFeatEdge(BeamFeatEdge obj);
		void visit_BeamMultiContourNotch(BeamMultiContourNotch obj);
		void visit_BeamNotch(BeamNotch obj);
		void visit_BeamNotch2Ortho(BeamNotch2Ortho obj);
		void visit_BeamNotchEx(BeamNotchEx obj);
		void visit_BeamShortening(BeamShortening obj);
		void visit_BentBeam(BentBeam obj);
		void visit_BentBeamBase(BentBeamBase obj);
		void visit_BoltPattern(BoltPattern obj);
		void visit_BuildingStructureItem(BuildingStructureItem obj);
		void visit_BuildingStructureManager(BuildingStructureManager obj);
		void visit_BuildingStructureManagerListObject(BuildingStructureManagerListObject obj);
		void visit_BuildingStructureObject(BuildingStructureObject obj);
		void visit_BuildingStructureTreeObject(BuildingStructureTreeObject obj);
		void visit_CircleScrewBoltPattern(CircleScrewBoltPattern obj);
		void visit_CompoundBaseConstructionObject(CompoundBaseConstructionObject obj);
		void visit_CompoundBeam(CompoundBeam obj);
		void visit_CompoundConstructionObject(CompoundConstructionObject obj);
		void visit_CompoundStraightBeam(CompoundStraightBeam obj);
		void visit_ConcreteBeam(ConcreteBeam obj);
		void visit_ConcreteBentBeam(ConcreteBentBeam obj);
		/// <summary>
		/// The parameter is written Connection.Connection because a bare Connection resolves to the
		/// namespace of that name.
		/// </summary>
		void visit_Connection(Connection.Connection obj);
		void visit_ConnectionConstructionObject(ConnectionConstructionObject obj);
		void visit_ConnectionFeature(ConnectionFeature obj);
		void visit_ConnectionHoleBeam(ConnectionHoleBeam obj);
		void visit_ConnectionHoleFeature(ConnectionHoleFeature obj);
		void visit_ConnectionHolePlate(ConnectionHolePlate obj);
		void visit_Connector(Connector obj);
		void visit_ConstructionElement(ConstructionElement obj);
		void visit_ConstructionFeatureRule(ConstructionFeatureRule obj);
		void visit_ConstructionRule(ConstructionRule obj);
		void visit_ContourConstructionObject(ContourConstructionObject obj);
		void visit_CountableScrewBoltPattern(CountableScrewBoltPattern obj);
		void visit_ExternalConElement(ExternalConElement obj);
		void visit_FeatureObject(FeatureObject obj);
		/// <summary>
		/// Plain FilerObject wrappers from the default case of GetFilerObject belong to this class.
		/// </summary>
		void visit_FilerObject(FilerObject obj);
		void visit_FinitRectScrewBoltPattern(FinitRectScrewBoltPattern obj);
		void visit_FootingIsolated(FootingIsolated obj);
		void visit_Grating(Grating obj);
		void visit_Grid(Grid obj);
		void visit_Grid1D(Grid1D obj);
		void visit_GridCircle(GridCircle obj);
		void visit_InfinitMidScrewBoltPattern(InfinitMidScrewBoltPattern obj);
		void visit_InfinitRectScrewBoltPattern(InfinitRectScrewBoltPattern obj);
		void visit_LevelObject(LevelObject obj);
		void visit_MainAlias(MainAlias obj);
		void visit_ObjectsGroup(ObjectsGroup obj);
		void visit_ObjectsQuery(ObjectsQuery obj);
		void visit_OpeningObject(OpeningObject obj);
		/// <summary>
		/// PassiveConstructionObject is the type that the driving-object property of
		/// ConstructionElement returns.
		/// </summary>
		void visit_PassiveConstructionObject(PassiveConstructionObject obj);
		void visit_Plate(Plate obj);
		void visit_PlateBase(PlateBase obj);
		void visit_PlateFeat(PlateFeat obj);
		void visit_PlateFeatContour(PlateFeatContour obj);
		void visit_PlateFold(PlateFold obj);
		void visit_PlateFoldRelation(PlateFoldRelation obj);
		void visit_PolyBeam(PolyBeam obj);
		void visit_ScrewBoltPattern(ScrewBoltPattern obj);
		void visit_Slab(Slab obj);
		void visit_SpecialPart(SpecialPart obj);
		void visit_StraightBeam(StraightBeam obj);
		void visit_TaperedConstructionObject(TaperedConstructionObject obj);
		void visit_TimberBeam(TimberBeam obj);
		void visit_UnfoldedStraightBeam(UnfoldedStraightBeam obj);
		void visit_WeldPattern(WeldPattern obj);
		/// <summary>
		/// GetFilerObject wraps native kWeldLevel objects in WeldPoint, so those objects are
		/// handled here.
		/// </summary>
		void visit_WeldPoint(WeldPoint obj);
		void visit_WorkingPlane(WorkingPlane obj);
	}
}
