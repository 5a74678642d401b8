-- The reference database: every table and column that the look-ups in src/DatabaseAccess read.
-- SQLite. A database is made by running this script on an empty file; the rows at the end are
-- the shipped data.
-- AISC_CoeffEccLoadedBoltsMasterTable names the coefficient table of each bolt group; the schema
-- holds one such table, AISC_CoeffEccLoadedBolts.

CREATE TABLE [Material] (
    [Key] TEXT,
    [RunName] TEXT,
    [Fy] DOUBLE,
    [Fu] DOUBLE,
    [E] DOUBLE
);
CREATE TABLE [HelpButtons] (
    [Key] TEXT,
    [ContextId] TEXT
);
CREATE TABLE [SetOfBolts] (
    [Standard] TEXT,
    [Set] TEXT,
    [Material] TEXT,
    [Diameter] DOUBLE,
    [DIN1] TEXT,
    [Diameter1 (mm)] DOUBLE,
    [Material1] TEXT,
    [Position1] INT,
    [DIN2] TEXT,
    [Diameter2 (mm)] DOUBLE,
    [Material2] TEXT,
    [Position2] INT,
    [DIN3] TEXT,
    [Diameter3 (mm)] DOUBLE,
    [Material3] TEXT,
    [Position3] INT,
    [DIN4] TEXT,
    [Diameter4 (mm)] DOUBLE,
    [Material4] TEXT,
    [Position4] INT
);
CREATE TABLE [SetBolts] (
    [Standard] TEXT,
    [Material] TEXT,
    [Diameter] DOUBLE,
    [ScrewHeadOuterDiameter] DOUBLE,
    [HeadHeight] DOUBLE
);
CREATE TABLE [SetNutsBolts] (
    [Standard] TEXT,
    [Material] TEXT,
    [Diameter] DOUBLE,
    [OutsideDiameter] DOUBLE,
    [Height] DOUBLE,
    [Type] INT
);
CREATE TABLE [AnchorsName] (
    [Standard] TEXT,
    [MaterialKey] TEXT,
    [SetName] TEXT,
    [Diameter] DOUBLE,
    [DIN1] TEXT,
    [Diameter1] DOUBLE,
    [Material1] TEXT,
    [Position1] INT,
    [DIN2] TEXT,
    [Diameter2] DOUBLE,
    [Material2] TEXT,
    [Position2] INT,
    [DIN3] TEXT,
    [Diameter3] DOUBLE,
    [Material3] TEXT,
    [Position3] INT,
    [DIN4] TEXT,
    [Diameter4] DOUBLE,
    [Material4] TEXT,
    [Position4] INT,
    [DIN5] TEXT,
    [Diameter5] DOUBLE,
    [Material5] TEXT,
    [Position5] INT,
    [DIN6] TEXT,
    [Diameter6] DOUBLE,
    [Material6] TEXT,
    [Position6] INT
);
CREATE TABLE [ConnectorRelations] (
    [Key] INT,
    [BoltStandard] TEXT,
    [AnchorStandard] TEXT
);
CREATE TABLE [WeldTypes] (
    [Key] INT,
    [RunName] TEXT
);
CREATE TABLE [CombiWeldTypes] (
    [Key] INT,
    [RunName] TEXT
);
CREATE TABLE [Authors] (
    [CompanyText] TEXT,
    [CompanyName] TEXT
);
CREATE TABLE [Units] (
    [Key] INT,
    [RunName] TEXT,
    [UnitKey] INT
);
CREATE TABLE [UnitsOfDistance] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfWeight] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfArea] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfDensity] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfAngle] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfVolume] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfForce] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfMoment] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfWeightPerDistance] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfAreaPerDistance] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfStress] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfSectionModulus] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsOfMomentOfInertia] (
    [Key] INT,
    [RunName] TEXT,
    [Symbol] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UnitsPrecision] (
    [Key] INT,
    [RunName] TEXT,
    [UnitsTypeKey] INT
);
CREATE TABLE [UPS_PRP] (
    [Key] INT,
    [RunName] TEXT
);
CREATE TABLE [GUI_PRP] (
    [Key] INT,
    [RunName] TEXT
);
CREATE TABLE [ScrewNew] (
    [Standard] TEXT,
    [Material] TEXT,
    [Diameter] DOUBLE,
    [Set] TEXT,
    [NumberOfItems] INT,
    [GripLengthMin1] DOUBLE,
    [GripLengthMax1] DOUBLE,
    [ScrewLengthBase1] DOUBLE,
    [ScrewLengthDelta1] DOUBLE,
    [GripLengthMin2] DOUBLE,
    [GripLengthMax2] DOUBLE,
    [ScrewLengthBase2] DOUBLE,
    [ScrewLengthDelta2] DOUBLE,
    [GripLengthMin3] DOUBLE,
    [GripLengthMax3] DOUBLE,
    [ScrewLengthBase3] DOUBLE,
    [ScrewLengthDelta3] DOUBLE,
    [GripLengthMin4] DOUBLE,
    [GripLengthMax4] DOUBLE,
    [ScrewLengthBase4] DOUBLE,
    [ScrewLengthDelta4] DOUBLE,
    [GripLengthMin5] DOUBLE,
    [GripLengthMax5] DOUBLE,
    [ScrewLengthBase5] DOUBLE,
    [ScrewLengthDelta5] DOUBLE,
    [GripLengthMin6] DOUBLE,
    [GripLengthMax6] DOUBLE,
    [ScrewLengthBase6] DOUBLE,
    [ScrewLengthDelta6] DOUBLE,
    [GripLengthMin7] DOUBLE,
    [GripLengthMax7] DOUBLE,
    [ScrewLengthBase7] DOUBLE,
    [ScrewLengthDelta7] DOUBLE,
    PRIMARY KEY ([Standard], [Material], [Diameter], [Set])
);
CREATE TABLE [AISC_CoeffEccLoadedBoltsMasterTable] (
    [Columns] INT,
    [ColumnSpacing] DOUBLE,
    [LoadAngle] DOUBLE,
    [CoefficientsTableName] TEXT
);
CREATE TABLE [AISC_CoeffEccLoadedBolts] (
    [Rows] INT,
    [RowSpacing] DOUBLE,
    [Eccentricity] DOUBLE,
    [Coefficient] DOUBLE
);
CREATE TABLE [AISC_SettingsForStructuralMembers] (
    [NominalDepth] DOUBLE,
    [BoltDiameter] DOUBLE,
    [NumberOfRows] INT,
    [TopOfSteelToFirstHole] DOUBLE
);
CREATE TABLE [AISC_SettingsForShearPlate] (
    [NominalDepth] DOUBLE,
    [BoltDiameter] DOUBLE,
    [Thickness] DOUBLE,
    [NumberOfRows] INT,
    [TopOfSteelToFirstHole] DOUBLE
);
CREATE TABLE [AISC_Configuration] (
    [Key] INT,
    [FEXX_ElectrodeStrength] TEXT,
    [Index_VR_Cat] INT,
    [Index_LRFD_ASD] INT,
    [UFL_Options] INT,
    [Moment_Type] INT,
    [BoltCheck_Method] INT
);
CREATE TABLE [AISC_WeldElectrodeStress] (
    [Key] TEXT,
    [NominalStress] DOUBLE
);
CREATE TABLE [AISC_MapProfileNameToNominalDepth] (
    [ProfileInternalName] TEXT,
    [NominalDepth_Imperial] DOUBLE,
    [NominalDepth_Metric] DOUBLE
);
CREATE TABLE [AISC_BoltTensileStress] (
    [Standard] TEXT,
    [BoltClassStrength] TEXT,
    [NominalTensileStress] DOUBLE
);
CREATE TABLE [AISC_GaugeSettingsForClipAngle] (
    [Key] INT,
    [AngleClass] TEXT,
    [AngleSize] TEXT,
    [LongLegSide] INT,
    [WeldedAt] INT,
    [UseColumnGaugeLines] INT,
    [GaugeDistanceAtMain] DOUBLE,
    [GaugeDistanceAtSec] DOUBLE,
    [BoltColumnsPerCleatAtMain] INT,
    [BoltColumnsPerCleatAtSec] INT,
    [IntermDistOnMain] DOUBLE,
    [IntermDistOnSec] DOUBLE
);
CREATE TABLE [AISC_SettingsForClipAngle_PositionDefaults] (
    [Key] INT,
    [ColumnBeamPositionStartsWith] INT,
    [BeamBeamPositionStartsWith] INT
);
CREATE TABLE [AISC_GaugeSettingsForEndPlate] (
    [Key] INT,
    [EndPlateThickness] DOUBLE,
    [UseColumnGaugeLines] INT,
    [GaugeDistanceAtMain] DOUBLE,
    [BoltColumnsPerSidetAtMain] INT,
    [SpacingOnMain] DOUBLE
);
CREATE TABLE [AISC_SettingsForEndPlate_PositionDefaults] (
    [Key] INT,
    [ColumnBeamPositionStartsWith] INT,
    [BeamBeamPositionStartsWith] INT
);
CREATE TABLE [AISC_BoltsShearStress] (
    [Standard] TEXT,
    [ThreadCondition] TEXT,
    [NominalShearStress] DOUBLE
);
CREATE TABLE [AISC_MinimumBoltEdgeDistance_Metric] (
    [BoltDiameter] DOUBLE,
    [EdgeOfConnectedPart] DOUBLE
);
CREATE TABLE [AISC_MinimumBoltEdgeDistance_Imperial] (
    [BoltDiameter] DOUBLE,
    [EdgeOfConnectedPart] DOUBLE
);
CREATE TABLE [EC3_BoltsUltimateStrength] (
    [Standard] TEXT,
    [BoltClassStrength] TEXT,
    [NominalUltimateTensileStrength] DOUBLE
);
CREATE TABLE [EC3_BoltsTensileStressArea] (
    [Standard] TEXT,
    [BoltDiameter] DOUBLE,
    [BoltTensileStressArea] DOUBLE
);
CREATE TABLE [EC3_DesignBearingStrength] (
    [ConcreteClass] TEXT,
    [fck] DOUBLE,
    [Ec] DOUBLE
);
CREATE TABLE [EC3_PartialSafetyFactors] (
    [SafteyFactor] TEXT,
    [Value] DOUBLE
);
CREATE TABLE [EC3_ImperfectionFactorsBucklingCurves] (
    [BucklingCurve] TEXT,
    [ImperfectionFactorAlpha] DOUBLE
);
CREATE TABLE [EC3_OversizedHoles] (
    [BoltDiameter] DOUBLE,
    [OversizedHoleDiameter] DOUBLE
);
CREATE TABLE [EC3_FilletWeldCorrelationFactorBeta] (
    [Material] TEXT,
    [Beta] DOUBLE
);
CREATE TABLE [EC3_AlphaCoeffParamForEffLength] (
    [Alpha] DOUBLE,
    [K] DOUBLE,
    [A] DOUBLE,
    [B] DOUBLE,
    [C] DOUBLE
);
CREATE TABLE [EC3_BoltsYieldStrength] (
    [Standard] TEXT,
    [BoltClassStrength] TEXT,
    [NominalYieldStrength] DOUBLE
);
CREATE TABLE [JointDesignReportPictures] (
    [ModuleInternalName] TEXT,
    [ViewName] TEXT
);
CREATE TABLE [JointDesignResources] (
    [Key] TEXT,
    [RunName] TEXT
);
CREATE TABLE [JointDesignResources_EC3] (
    [Key] TEXT,
    [RunName] TEXT
);
CREATE TABLE [NSAModule] (
    [Key] INT,
    [NSAModuleInternalName] TEXT
);
CREATE TABLE [NSAModuleDescription] (
    [NSAModuleInternalName] INT,
    [ParameterDescription] TEXT,
    [ParameterName] TEXT,
    [UnitType] INT
);
CREATE TABLE [WeldThickness] (
    [Key] INT,
    [RunName] TEXT
);
CREATE TABLE [BoltConnectionStrings] (
    [Key] INT,
    [RunName] TEXT
);

-- Structural steels: yield and tensile strength and modulus of elasticity, in N/mm2.
INSERT INTO [Material] ([Key], [RunName], [Fy], [Fu], [E]) VALUES ('S235', 'S235', 235, 360, 210000);
INSERT INTO [Material] ([Key], [RunName], [Fy], [Fu], [E]) VALUES ('S355', 'S355', 355, 510, 210000);
INSERT INTO [Material] ([Key], [RunName], [Fy], [Fu], [E]) VALUES ('A36', 'A36', 250, 400, 200000);
