/*
 * Tests for the modelling classes, run against models built from text lines through Model.Open,
 * one object per line. They cover creating plates and gratings, computing area and weight, linking
 * features to plates, and reading bent and poly beam geometry. Further tests write pattern
 * properties, check construction elements and release grid elements. Objects are read back with
 * DatabaseManager.Open by their index in document.Objects. Index 0 holds an object present before
 * any line is read, so the first line's object is at index 1.
 */
using System;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using HostStandIn;
using Xunit;
using ObjectType = Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType;

[Collection("Host")]
public class ModellingTests
{
	/// <summary>
	/// The four corners run around a closed outline in the XY plane, without repeating the first
	/// point.
	/// </summary>
	private static Polyline3d Rectangle(double width, double height)
	{
		return new Polyline3d(new[] { new Point3d(0, 0, 0), new Point3d(width, 0, 0), new Point3d(width, height, 0), new Point3d(0, height, 0) });
	}

	/// <summary>
	/// The cast throws if the stored object is not a T.
	/// </summary>
	private static T Open<T>(HostDocument document, int index) where T : FilerObject
	{
		return (T)DatabaseManager.Open(document.Objects[index].Id);
	}

	[Fact]
	public void PlatesAreCreatedFromAClosedOutline()
	{
		HostDocument document = Model.Open();
		Plate plate = Plate.Create(Rectangle(2, 3));
		Assert.Equal(ObjectType.kPlate, plate.Type());
		DatabaseManager.GetModelObjectIds(out ObjectId[] ids);
		Assert.Contains(plate.GetObjectId(), ids);
		Assert.IsType<Plate>(DatabaseManager.Open(plate.GetObjectId()));

		// Two points make no closed outline, so Create returns null. The count of 2 shows the
		// failed call added no object.
		Assert.Null(Plate.Create(new Polyline3d(new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0) })));
		Assert.Equal(2, document.Objects.Count);
	}

	[Fact]
	public void GratingsAreCreatedAndTheirFlagsSwitchedOn()
	{
		Model.Open();
		Grating grating = Grating.Create(Rectangle(1000, 500));
		Assert.Equal(ObjectType.kGrating, grating.Type());
		Assert.True(grating.IsKindOf(ObjectType.kPlate));
		// All three flags start false on a new grating.
		Assert.False(grating.IsUsingStandardHatch || grating.IsTopOnUpperPlane || grating.IsMatCoatDbDefined);
		grating.SetUseStandardHatch();
		grating.SetTopOnUpperPlane();
		grating.SetMatCoatDbDefined();
		// Reopening the object shows that the three setters stored the flags on it.
		Grating reopened = (Grating)DatabaseManager.Open(grating.GetObjectId());
		Assert.True(reopened.IsUsingStandardHatch && reopened.IsTopOnUpperPlane && reopened.IsMatCoatDbDefined);
		Assert.Null(Grating.Create(new Polyline3d(new Point3d[0])));
	}

	[Fact]
	public void PlateAreaAndWeightComeFromOutlineThicknessAndDensity()
	{
		HostDocument document = Model.Open("Plate thickness=10 outline=0,0,0;2000,0,0;2000,3000,0;0,3000,0",
			"Slab thickness=200 density=2.5e-6 outline=0,0,0;1000,0,0;0,1000,0");
		Plate plate = Open<Plate>(document, 1);
		// 2000 by 3000 gives 6e6 mm2.
		Assert.Equal(6e6, plate.GetArea(), 6);
		// 6e6 mm2 times 10 mm of steel at 7.85e-6 kg/mm3.
		Assert.Equal(471.0, plate.GetWeight(), 9);
		Slab slab = Open<Slab>(document, 2);
		// The triangle is half of 1000 by 1000, 5e5; times 200 and 2.5e-6 that gives 250.
		Assert.Equal(5e5, slab.GetArea(), 6);
		Assert.Equal(250.0, slab.GetWeight(), 9);
	}

	[Fact]
	public void APlateFeatureGivesItsPlate()
	{
		// The first feature names P1 and returns that plate; the second names none and returns
		// null.
		HostDocument document = Model.Open("Plate name=P1", "PlateFeatContour plate=P1", "PlateFeatContour");
		PlateFeat feature = Open<PlateFeat>(document, 2);
		Assert.Equal(document.Objects[1].Id, feature.GetPlate().GetObjectId());
		Assert.Null(Open<PlateFeat>(document, 3).GetPlate());
	}

	[Fact]
	public void BentBeamsMeasureTheirArc()
	{
		// A quarter circle of radius 1000 about the origin in the XY plane.
		HostDocument document = Model.Open("BentBeam start=1000,0,0 end=0,1000,0 center=0,0,0 normal=0,0,2");
		BentBeamBase beam = Open<BentBeamBase>(document, 1);
		beam.GetArcCenter(out Point3d center);
		Assert.Equal((0.0, 0.0, 0.0), (center.X, center.Y, center.Z));
		beam.GetArcNormal(out Vector3d normal);
		// The normal (0,0,2) comes back normalized to unit length.
		Assert.Equal((0.0, 0.0, 1.0), (normal.X, normal.Y, normal.Z));
		beam.Get3dSystemlineArc(out CircArc3d arc);
		Assert.Equal(1000.0, arc.Radius, 9);
		Assert.Equal(Math.PI / 2, arc.IncludedAngle, 9);
		Assert.Equal(CircArc3d.ArcType.SimpleArc, arc.Type);
		Assert.Equal(1.0, arc.StartVector.X, 9);
		beam.Get3dPhysicalArc(out CircArc3d body);
		Assert.Equal((1000.0, Math.PI / 2), (body.Radius, body.IncludedAngle));
		// A quarter of a circle of radius 1000 is 1000·π/2 = 500π long.
		Assert.Equal(500 * Math.PI, beam.GetPhysLength(), 9);
	}

	[Fact]
	public void PolyBeamsGiveTheirPolylineAndContinuity()
	{
		HostDocument document = Model.Open("PolyBeam vertices=0,0,0;1000,0,0;1000,1000,0", "PolyBeam vertices=0,0,0;1000,0,0;3000,0,0",
			"PolyBeam vertices=0,0,0;1000,0,0;2000,1,0");
		PolyBeam corner = Open<PolyBeam>(document, 1);
		Point3d[] vertices = corner.GetPolyline().Vertices;
		Assert.Equal(new[] { 0.0, 1000.0, 1000.0 }, vertices.Select(v => v.X));
		Assert.Equal(1000.0, vertices[2].Y);
		// The right-angled corner is not continuous, while the straight run along X is.
		Assert.False(corner.IsContinuous());
		Assert.True(Open<PolyBeam>(document, 2).IsContinuous());
		// A turn of a thousandth passes a tolerance of a hundredth only.
		PolyBeam kinked = Open<PolyBeam>(document, 3);
		// Under the default tolerance the kink breaks continuity.
		Assert.False(kinked.IsContinuous());
		Assert.True(kinked.IsContinuous(new Tol(1e-6, 0.01)));
	}

	[Fact]
	public void BoltPatternsAndHoleCentres()
	{
		HostDocument document = Model.Open("FinitRectScrewBoltPattern", "AnchorPattern", "ConnectionHolePlate center=10,20,30");
		Open<ScrewBoltPattern>(document, 1).HoleTolerance = 2;
		// The setter writes the value through to the model object, where it is kept as the text
		// "2".
		Assert.Equal("2", document.Objects[1].Properties["holeTolerance"]);
		Open<AnchorPattern>(document, 2).NumberOfScrews = 4;
		Assert.Equal("4", document.Objects[2].Properties["numberOfScrews"]);
		Point3d center = Open<ConnectionHoleFeature>(document, 3).GetPatternCenter();
		Assert.Equal((10.0, 20.0, 30.0), (center.X, center.Y, center.Z));
	}

	[Fact]
	public void ConstructionElementsAdjustAndFindTheirDrivingObject()
	{
		HostDocument document = Model.Open("WorkingPlane", "WorkingPlane", "StraightBeam", "ConnectionConstructionObject name=C1",
			"AreaObject driving=C1", "AreaObject", "AreaObject driving=NONE");
		// The model holds two WorkingPlane lines. The call returns 2 and records the adjustment as
		// "True".
		Assert.Equal(2, Open<ConstructionElement>(document, 3).AdjustGeometryToWorkingPlanes());
		Assert.Equal("True", document.Objects[3].Properties["adjustedToWorkingPlanes"]);

		PassiveConstructionObject driven = Open<PassiveConstructionObject>(document, 5);
		Assert.True(driven.HasDrivingPassiveConstructionObject);
		Assert.IsType<ConnectionConstructionObject>(driven.DrivingPassiveConstructionObject);
		// driving=C1 names the object at index 4, which comes back as a
		// ConnectionConstructionObject.
		Assert.Equal(document.Objects[4].Id, driven.DrivingPassiveConstructionObject.GetObjectId());
		PassiveConstructionObject free = Open<PassiveConstructionObject>(document, 6);
		Assert.False(free.HasDrivingPassiveConstructionObject);
		Assert.Null(free.DrivingPassiveConstructionObject);
		// A driving name that matches no object also gives null.
		Assert.Null(Open<PassiveConstructionObject>(document, 7).DrivingPassiveConstructionObject);
	}

	[Fact]
	public unsafe void GridElementsReleaseTheirNativeObject()
	{
		ASObjectsAPI.GridElement* native = Host.NewGridElement();
		GridElement element = new GridElement(native);
		Assert.True(Host.IsLive(native));
		element.Dispose();
		Assert.False(Host.IsLive(native));
		// A second Dispose must not throw, or the test would fail.
		element.Dispose();
	}
}
