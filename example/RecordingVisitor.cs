/*
 * Implements every IVisitor overload the same way: each ignores the object it is given and appends
 * its own method name to Visited. A caller passes the visitor to each object's Accept and then
 * reads the list, which keeps the names in call order with repeats, so it can count or group them
 * afterwards.
 */
using System.Collections.Generic;
using Autodesk.AdvanceSteel.BuildingStructure;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;

/// <summary>
/// Records the visit_ method that each visited object calls.
/// </summary>
public class RecordingVisitor : IVisitor
{
	/// <summary>
	/// Only the reference is readonly, so callers can add to or clear the list. Program groups it
	/// by Substring("visit_".Length), which is Substring(6), so "visit_PlateFeat" counts under
	/// "PlateFeat"; an entry shorter than six characters would make that call throw.
	/// </summary>
	public readonly List<string> Visited = new List<string>();

	/// <summary>
	/// The recorded text is a literal, not nameof, so renaming a method here leaves the old name in
	/// the list; keep each entry equal to its method name.
	/// </summary>
	public void visit_ActiveConstructionConnectionObject(ActiveConstructionConnectionObject obj) => Visited.Add("visit_ActiveConstructionConnectionObject");
	public void visit_ActiveConstructionElement(ActiveConstructionElement obj) => Visited.Add("visit_ActiveConstructionElement");
	public void visit_AnchorPattern(AnchorPattern obj) => Visited.Add("visit_AnchorPattern");
	public void visit_AreaObject(AreaObject obj) => Visited.Add("visit_AreaObject");
	public void visit_AtomicElement(AtomicElement obj) => Visited.Add("visit_AtomicElement");
	public void visit_AutoConstructionObject(AutoConstructionObject obj) => Visited.Add("visit_AutoConstructionObject");
	/// <summary>
	/// A base-type overload such as this one records only that it ran; the entry does not say which
	/// derived object, if any, was passed to it.
	/// </summary>
	public void visit_Beam(Beam obj) => Visited.Add("visit_Beam");
	public void visit_BeamFeatEdge(BeamFeatEdge obj) => Visited.Add("visit_BeamFeatEdge");
	public void visit_BeamMultiContourNotch(BeamMultiContourNotch obj) => Visited.Add("visit_BeamMultiContourNotch");
	public void visit_BeamNotch(BeamNotch obj) => Visited.Add("visit_BeamNotch");
	public void visit_BeamNotch2Ortho(BeamNotch2Ortho obj) => Visited.Add("visit_BeamNotch2Ortho");
	public void visit_BeamNotchEx(BeamNotchEx obj) => Visited.Add("visit_BeamNotchEx");
	public void visit_BeamShortening(BeamShortening obj) => Visited.Add("visit_BeamShortening");
	public void visit_BentBeam(BentBeam obj) => Visited.Add("visit_BentBeam");
	public void visit_BentBeamBase(BentBeamBase obj) => Visited.Add("visit_BentBeamBase");
	public void visit_BoltPattern(BoltPattern obj) => Visited.Add("visit_BoltPattern");
	public void visit_BuildingStructureItem(BuildingStructureItem obj) => Visited.Add("visit_BuildingStructureItem");
	public void visit_BuildingStructureManager(BuildingStructureManager obj) => Visited.Add("visit_BuildingStructureManager");
	public void visit_BuildingStructureManagerListObject(BuildingStructureManagerListObject obj) => Visited.Add("visit_BuildingStructureManagerListObject");
	/// <summary>
	/// The list grows by one string per call and is never trimmed, so a visitor reused over two
	/// passes counts each object twice unless Visited is cleared in between.
	/// </summary>
	public void visit_BuildingStructureObject(BuildingStructureObject obj) => Visited.Add("visit_BuildingStructureObject");
	public void visit_BuildingStructureTreeObject(BuildingStructureTreeObject obj) => Visited.Add("visit_BuildingStructureTreeObject");
	public void visit_CircleScrewBoltPattern(CircleScrewBoltPattern obj) => Visited.Add("visit_CircleScrewBoltPattern");
	public void visit_CompoundBaseConstructionObject(CompoundBaseConstructionObject obj) => Visited.Add("visit_CompoundBaseConstructionObject");
	public void visit_CompoundBeam(CompoundBeam obj) => Visited.Add("visit_CompoundBeam");
	public void visit_CompoundConstructionObject(CompoundConstructionObject obj) => Visited.Add("visit_CompoundConstructionObject");
	public void visit_CompoundStraightBeam(CompoundStraightBeam obj) => Visited.Add("visit_CompoundStraightBeam");
	public void visit_ConcreteBeam(ConcreteBeam obj) => Visited.Add("visit_ConcreteBeam");
	public void visit_ConcreteBentBeam(ConcreteBentBeam obj) => Visited.Add("visit_ConcreteBentBeam");
	/// <summary>
	/// The parameter is written in full as the class Connection of the namespace of the same name;
	/// the entry is still the short method name.
	/// </summary>
	public void visit_Connection(Autodesk.AdvanceSteel.Connection.Connection obj) => Visited.Add("visit_Connection");
	public void visit_ConnectionConstructionObject(ConnectionConstructionObject obj) => Visited.Add("visit_ConnectionConstructionObject");
	public void visit_ConnectionFeature(ConnectionFeature obj) => Visited.Add("visit_ConnectionFeature");
	public void visit_ConnectionHoleBeam(ConnectionHoleBeam obj) => Visited.Add("visit_ConnectionHoleBeam");
	public void visit_ConnectionHoleFeature(ConnectionHoleFeature obj) => Visited.Add("visit_ConnectionHoleFeature");
	public void visit_ConnectionHolePlate(ConnectionHolePlate obj) => Visited.Add("visit_ConnectionHolePlate");
	public void visit_Connector(Connector obj) => Visited.Add("visit_Connector");
	public void visit_ConstructionElement(ConstructionElement obj) => Visited.Add("visit_ConstructionElement");
	public void visit_ConstructionFeatureRule(ConstructionFeatureRule obj) => Visited.Add("visit_ConstructionFeatureRule");
	public void visit_ConstructionRule(ConstructionRule obj) => Visited.Add("visit_ConstructionRule");
	public void visit_ContourConstructionObject(ContourConstructionObject obj) => Visited.Add("visit_ContourConstructionObject");
	public void visit_CountableScrewBoltPattern(CountableScrewBoltPattern obj) => Visited.Add("visit_CountableScrewBoltPattern");
	public void visit_ExternalConElement(ExternalConElement obj) => Visited.Add("visit_ExternalConElement");
	public void visit_FeatureObject(FeatureObject obj) => Visited.Add("visit_FeatureObject");
	/// <summary>
	/// The overload for the root object type; its entries group under FilerObject, apart from those
	/// of every more specific overload.
	/// </summary>
	public void visit_FilerObject(FilerObject obj) => Visited.Add("visit_FilerObject");
	public void visit_FinitRectScrewBoltPattern(FinitRectScrewBoltPattern obj) => Visited.Add("visit_FinitRectScrewBoltPattern");
	public void visit_FootingIsolated(FootingIsolated obj) => Visited.Add("visit_FootingIsolated");
	public void visit_Grating(Grating obj) => Visited.Add("visit_Grating");
	public void visit_Grid(Grid obj) => Visited.Add("visit_Grid");
	public void visit_Grid1D(Grid1D obj) => Visited.Add("visit_Grid1D");
	public void visit_GridCircle(GridCircle obj) => Visited.Add("visit_GridCircle");
	public void visit_InfinitMidScrewBoltPattern(InfinitMidScrewBoltPattern obj) => Visited.Add("visit_InfinitMidScrewBoltPattern");
	public void visit_InfinitRectScrewBoltPattern(InfinitRectScrewBoltPattern obj) => Visited.Add("visit_InfinitRectScrewBoltPattern");
	public void visit_LevelObject(LevelObject obj) => Visited.Add("visit_LevelObject");
	public void visit_MainAlias(MainAlias obj) => Visited.Add("visit_MainAlias");
	public void visit_ObjectsGroup(ObjectsGroup obj) => Visited.Add("visit_ObjectsGroup");
	public void visit_ObjectsQuery(ObjectsQuery obj) => Visited.Add("visit_ObjectsQuery");
	public void visit_OpeningObject(OpeningObject obj) => Visited.Add("visit_OpeningObject");
	public void visit_PassiveConstructionObject(PassiveConstructionObject obj) => Visited.Add("visit_PassiveConstructionObject");
	public void visit_Plate(Plate obj) => Visited.Add("visit_Plate");
	public void visit_PlateBase(PlateBase obj) => Visited.Add("visit_PlateBase");
	/// <summary>
	/// The argument is ignored, so nothing of the feature, such as its plate, is read; entries here
	/// only count calls.
	/// </summary>
	public void visit_PlateFeat(PlateFeat obj) => Visited.Add("visit_PlateFeat");
	public void visit_PlateFeatContour(PlateFeatContour obj) => Visited.Add("visit_PlateFeatContour");
	public void visit_PlateFold(PlateFold obj) => Visited.Add("visit_PlateFold");
	public void visit_PlateFoldRelation(PlateFoldRelation obj) => Visited.Add("visit_PlateFoldRelation");
	public void visit_PolyBeam(PolyBeam obj) => Visited.Add("visit_PolyBeam");
	public void visit_ScrewBoltPattern(ScrewBoltPattern obj) => Visited.Add("visit_ScrewBoltPattern");
	public void visit_Slab(Slab obj) => Visited.Add("visit_Slab");
	public void visit_SpecialPart(SpecialPart obj) => Visited.Add("visit_SpecialPart");
	public void visit_StraightBeam(StraightBeam obj) => Visited.Add("visit_StraightBeam");
	public void visit_TaperedConstructionObject(TaperedConstructionObject obj) => Visited.Add("visit_TaperedConstructionObject");
	public void visit_TimberBeam(TimberBeam obj) => Visited.Add("visit_TimberBeam");
	public void visit_UnfoldedStraightBeam(UnfoldedStraightBeam obj) => Visited.Add("visit_UnfoldedStraightBeam");
	public void visit_WeldPattern(WeldPattern obj) => Visited.Add("visit_WeldPattern");
	public void visit_WeldPoint(WeldPoint obj) => Visited.Add("visit_WeldPoint");
	/// <summary>
	/// Each member of IVisitor needs a matching method here that appends its own visit_ name, or
	/// the class no longer compiles.
	/// </summary>
	public void visit_WorkingPlane(WorkingPlane obj) => Visited.Add("visit_WorkingPlane");
}
