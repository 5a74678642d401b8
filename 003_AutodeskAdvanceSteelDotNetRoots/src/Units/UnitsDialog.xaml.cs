/*
 * Runs a tabbed dialog that edits a UnitsSet. The constructor copies each unit from the set into a
 * working field, fills the combo boxes from unit, format and precision tables read through
 * AstorBase, and labels the controls with prompts read through AstCrtlDb. Each category follows a
 * chain of combos: unit, then format, then precision. A choice at one level stores its key in the
 * working Unit and refills the level below. While m_bIsOnInit is set, the shared change helpers
 * ignore events and the fill helpers keep the stored keys. OK assigns the working units back to
 * the set and closes, and Cancel only closes.
 */
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;

using System;
using System.Collections.Generic;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
    /// <summary>
    /// Interaction logic for UnitsDialog.xaml
    /// </summary>
    public partial class UnitsDialog
    {
        /// <summary>
        /// The set being edited; it is assigned to only in ButtonOk_Click.
        /// </summary>
        private UnitsSet m_units;
        /// <summary>
        /// Working units, one per category, replaced in the constructor by the set's units and
        /// assigned back on OK. m_currentUnitDistanceGUI goes with the combo shown beside the
        /// UnitsSheets label, and m_currentUnitDistanceModel with the main distance combo.
        /// </summary>
        private Unit m_currentUnitDistanceGUI = new Unit();
        private Unit m_currentUnitDistanceModel = new Unit();
        private Unit m_currentUnitAngle = new Unit();
        private Unit m_currentUnitOfArea = new Unit();
        private Unit m_currentUnitOfAreaPerDist = new Unit();
        private Unit m_currentUnitOfWeight = new Unit();
        private Unit m_currentUnitOfWeightPerDist = new Unit();
        private Unit m_currentUnitDensity = new Unit();
        /// <summary>
        /// Cached table rows. In each, column 0 holds the integer key and column 1 the name shown
        /// in a combo, and a selection is mapped back to its key by matching that name. The unit
        /// lists are loaded once in PopulateUnits. Format and precision rows are reloaded each time
        /// a fill helper or FillWeightPrecision runs.
        /// </summary>
        System.Data.DataRowCollection m_UnitsOfDistRows = null;
        System.Data.DataRowCollection m_UnitOfDistFormatRows = null;
        System.Data.DataRowCollection m_unitOfDistPrecisionRows = null;
        System.Data.DataRowCollection m_unitsAngleFormatRows = null;
        System.Data.DataRowCollection m_unitsAnglePrecisionRows = null;
        System.Data.DataRowCollection m_UnitsOfAreaRows = null;
        System.Data.DataRowCollection m_UnitOfAreaFormatRows = null;
        System.Data.DataRowCollection m_unitOfAreaPrecisionRows = null;
        System.Data.DataRowCollection m_unitsAreaPerDistRows = null;
        System.Data.DataRowCollection m_unitsAreaPerDistPrecisionRows = null;
        System.Data.DataRowCollection m_unitsWeightFormatRows = null;
        System.Data.DataRowCollection m_unitsWeightPrecisionRows = null;
        System.Data.DataRowCollection m_unitsWeightPerDistRows = null;
        System.Data.DataRowCollection m_unitsWeightPerDistPrecisionRows = null;
        System.Data.DataRowCollection m_unitsDensityFormatRows = null;
        System.Data.DataRowCollection m_unitsDensityPrecisionRows = null;
        /// <summary>
        /// True only while the constructor fills the dialog. It makes the change helpers ignore
        /// events raised by programmatic selection. It also makes the fill helpers select the row
        /// matching the stored key instead of picking the first row.
        /// </summary>
        bool m_bIsOnInit;
        
        /// <summary>
        /// Prompt keys: the two button keys go to readGUI_PRP and the rest to readUPS_PRP.
        /// PRECISION labels every precision combo, and DISTANCE_FORMAT also labels the area format
        /// combo.
        /// </summary>
        int DIALOG_TITLE = 32570;
        int DIALOG_BTN_OK = 27122;
        int DIALOG_BTN_CANCEL = 27024;
        int DENSITY_TITLE = 32571;
        int DENSITY_FORMAT = 32572;
        int DISTANCE_TITLE = 32300;
        int DISTANCE_UNIT = 32301;
        int DISTANCE_FORMAT = 32302;
        int PRECISION = 32303;
        int ALTERNATE_UNITS = 32304;
        int UNIT_SHEETS = 32305;
        int ANGLE_TITLE = 32500;
        int ANGLE_FORMAT = 32501;
        int AREA_TITLE = 32550;
        int AREA_UNIT = 32550;
        int AREA_PERDISTFORM = 32453;
        int AREA_PERDISTPREC = 32454;
        int WEIGHT_TITLE = 32400;
        int WEIGHT_UNIT = 32401;
        int WEIGHT_PERDIST = 32451;
        int WEIGHT_PERDISTPREC = 32452;

        public UnitsDialog(UnitsSet units)
        {
            try
            {
                // Set before any combo is filled, so SelectionChanged events raised while
                // PopulateUnits sets SelectedValue don't overwrite the keys being loaded.
                this.m_bIsOnInit = true;
                this.m_units = units;
                // Edits made in the dialog go to these working fields and only reach m_units
                // through the assignments in ButtonOk_Click.
                this.m_currentUnitDistanceGUI = units.UnitOfDistanceGUI;
                this.m_currentUnitDistanceModel = units.UnitOfDistance;
                this.m_currentUnitAngle = units.UnitOfAngle;
                this.m_currentUnitOfArea = units.UnitOfArea;
                this.m_currentUnitOfAreaPerDist = units.UnitOfAreaPerDistance;
                this.m_currentUnitOfWeight = units.UnitOfWeight;
                this.m_currentUnitOfWeightPerDist = units.UnitOfWeightPerDistance;
                this.m_currentUnitDensity = units.UnitOfDensity;

                // The named controls exist only after InitializeComponent, so the visibility and
                // prompt steps must follow it.
                this.InitializeComponent();
                // Differing model and sheet keys mean alternate units are in use, so the sheet
                // combo and its label are shown and the box is checked. ButtonOk_Click later reads
                // that box to decide which unit becomes UnitOfDistanceGUI. Example: model key 3
                // and sheet key 5 show both combos, while equal keys leave the sheet combo as the
                // markup defines it.
                if (this.m_currentUnitDistanceGUI.UnitKey != this.m_currentUnitDistanceModel.UnitKey)
                {
                    this.ComboDistanceUnitsGUI.Visibility = System.Windows.Visibility.Visible;
                    UnitsSheets.Visibility = System.Windows.Visibility.Visible;
                    this.AlternateUnits.IsChecked = true;
                }

                this.InitializePrompts();

                this.PopulateUnits();
                // Cleared only after population, so from here on user selections update the
                // working units.
                this.m_bIsOnInit = false;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Sets the title, button captions, tab headers and labels from the prompt keys above. It
        /// touches no unit state.
        /// </summary>
        private void InitializePrompts()
        {
            Title = AstCrtlDb.Instance.readUPS_PRP(DIALOG_TITLE);
            ButtonOk.Content = AstCrtlDb.Instance.readGUI_PRP(DIALOG_BTN_OK);
            ButtonCancel.Content = AstCrtlDb.Instance.readGUI_PRP(DIALOG_BTN_CANCEL);
            LengthTab.Header = AstCrtlDb.Instance.readUPS_PRP(DISTANCE_TITLE);
            ScaleUnit.Text = AstCrtlDb.Instance.readUPS_PRP(DISTANCE_UNIT);
            DistanceFormat.Text = AstCrtlDb.Instance.readUPS_PRP(DISTANCE_FORMAT);
            DistancePrecision.Text = AstCrtlDb.Instance.readUPS_PRP(PRECISION);
            AlternateUnits.Content = AstCrtlDb.Instance.readUPS_PRP(ALTERNATE_UNITS);
            UnitsSheets.Text = AstCrtlDb.Instance.readUPS_PRP(UNIT_SHEETS);
            AngleTab.Header = AstCrtlDb.Instance.readUPS_PRP(ANGLE_TITLE);
            AngleFormat.Text = AstCrtlDb.Instance.readUPS_PRP(ANGLE_FORMAT);
            AnglePrecision.Text = AstCrtlDb.Instance.readUPS_PRP(PRECISION);
            AreaTab.Header = AstCrtlDb.Instance.readUPS_PRP(AREA_TITLE);
            AreaUnit.Text = AstCrtlDb.Instance.readUPS_PRP(AREA_UNIT);
            AreaFormat.Text = AstCrtlDb.Instance.readUPS_PRP(DISTANCE_FORMAT);
            AreaPrecision.Text = AstCrtlDb.Instance.readUPS_PRP(PRECISION);
            AreaPerLength.Text = AstCrtlDb.Instance.readUPS_PRP(AREA_PERDISTFORM);
            AreaPerLengthPrecision.Text = AstCrtlDb.Instance.readUPS_PRP(AREA_PERDISTPREC);
            WeightTab.Header = AstCrtlDb.Instance.readUPS_PRP(WEIGHT_TITLE);
            WeightUnit.Text = AstCrtlDb.Instance.readUPS_PRP(WEIGHT_UNIT);
            WeightPrecision.Text = AstCrtlDb.Instance.readUPS_PRP(PRECISION);
            WeightPerLength.Text = AstCrtlDb.Instance.readUPS_PRP(WEIGHT_PERDIST);
            WeightPerLengthPrec.Text = AstCrtlDb.Instance.readUPS_PRP(WEIGHT_PERDISTPREC);
            DensityTab.Header = AstCrtlDb.Instance.readUPS_PRP(DENSITY_TITLE);
            DensityFormat.Text = AstCrtlDb.Instance.readUPS_PRP(DENSITY_FORMAT);
            DensityPrecision.Text = AstCrtlDb.Instance.readUPS_PRP(PRECISION);
        }

        /// <summary>
        /// Copies the working units back into m_units and closes. The model distance unit is stored
        /// in UnitOfDistance. UnitOfDistanceGUI gets the sheet unit held in m_currentUnitDistanceGUI
        /// when the alternate-units box is checked, and the model unit otherwise.
        /// </summary>
        private void ButtonOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this.m_units.UnitOfDistance = this.m_currentUnitDistanceModel;
                if (this.AlternateUnits.IsChecked == true)
                {
                    this.m_units.UnitOfDistanceGUI = this.m_currentUnitDistanceGUI;
                }
                else
                {
                    this.m_units.UnitOfDistanceGUI = this.m_currentUnitDistanceModel;
                }
                // The other categories have no alternate unit and are assigned straight across.
                this.m_units.UnitOfAngle = this.m_currentUnitAngle;
                this.m_units.UnitOfArea = this.m_currentUnitOfArea;
                this.m_units.UnitOfAreaPerDistance = this.m_currentUnitOfAreaPerDist;
                this.m_units.UnitOfWeight = this.m_currentUnitOfWeight;
                this.m_units.UnitOfWeightPerDistance = this.m_currentUnitOfWeightPerDist;
                this.m_units.UnitOfDensity = this.m_currentUnitDensity;
                // Close runs only after every assignment succeeds. An exception in between is
                // caught, Close is skipped and the dialog stays open.
                this.Close();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Closes without assigning anything to m_units.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// For each category, fills the unit combo from its cached table, loading the table through
        /// AstorBase if it is still null. It then selects the row whose key equals the working
        /// unit's key and fills the dependent combos for that row. Items are appended without
        /// clearing, so the method expects to run once, from the constructor. If no row matches a
        /// key, that combo and its dependents stay unselected and empty.
        /// </summary>
        private void PopulateUnits()
        {
            /// POPULATES COMBO WITH DATA FROM DB. USES THE UNIT FROM UNITSSET MODEL TO SELECT THE APPROPRIATE UNIT IN THE LIST
            /// DISTANCE
            string strErrorString="";string strSuccessString="";
            AstorBase astDB = AstorBase.Instance;
            if (m_UnitsOfDistRows == null)
            {
                // The error and success strings returned by the reads are not used.
                m_UnitsOfDistRows = astDB.GetUnitsOfDistanceTable(out strErrorString,out strSuccessString).Rows;
            }
            // The model unit is matched first, against the same rows that also feed the sheet
            // combo below.
            int selectedUnit = (int)(this.m_currentUnitDistanceModel.UnitKey);
            foreach (System.Data.DataRow row in m_UnitsOfDistRows)
            {
                // Column 1 is cast to the display string and column 0 to the int key.
                string strRow = (string)row[1];
                this.ComboDistanceUnits.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnit)
                {
                    this.ComboDistanceUnits.SelectedValue = strRow;
                    this.FillComboType(row, ref m_currentUnitDistanceModel, ref m_UnitOfDistFormatRows, ref m_unitOfDistPrecisionRows, ref this.ComboDistanceUnitsType, ref this.ComboDistancePrecision);
                }
            }
            // The sheet combo is filled second. Its FillComboType call clears and refills the
            // shared format and precision combos, so they end up showing the sheet unit's format
            // and precision. Those are also the keys their change handlers write to.
            int selectedUnitGUI = (int)(this.m_currentUnitDistanceGUI.UnitKey);
            foreach (System.Data.DataRow row in m_UnitsOfDistRows)
            {
                string strRow = (string)row[1];
                this.ComboDistanceUnitsGUI.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnitGUI)
                {
                    this.ComboDistanceUnitsGUI.SelectedValue = strRow;
                    this.FillComboType(row, ref m_currentUnitDistanceGUI, ref m_UnitOfDistFormatRows, ref m_unitOfDistPrecisionRows, ref this.ComboDistanceUnitsType, ref this.ComboDistancePrecision);
                    string selectedDistGUI = (string)this.ComboDistanceUnitsGUI.SelectedValue;
                }
            }
            if (m_unitsAngleFormatRows == null)
            {
                m_unitsAngleFormatRows = astDB.GetUnitsOfAngleTable(out strErrorString,out strSuccessString).Rows;
            }
            // The angle table lists formats, so the match is on ReprKey rather than UnitKey. There
            // is no unit level, and only precision is filled below it.
            int selectedAngle = (int)(this.m_currentUnitAngle.ReprKey);
            foreach (System.Data.DataRow row in m_unitsAngleFormatRows)
            {
                string strRow = (string)row[1];
                this.ComboAngleType.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedAngle)
                {
                    this.ComboAngleType.SelectedValue = strRow;
                    this.FillComboPrecision(ref this.ComboAnglePrecision, ref m_currentUnitAngle, ref m_unitsAnglePrecisionRows);
                }
            }
            if (m_UnitsOfAreaRows == null)
            {
                m_UnitsOfAreaRows = astDB.GetUnitsOfAreaTable(out strErrorString,out strSuccessString).Rows;
            }
            // Area has all three levels, like distance, with its own format and precision combos.
            int selectedUnitArea = (int)(this.m_currentUnitOfArea.UnitKey);
            foreach (System.Data.DataRow row in m_UnitsOfAreaRows)
            {
                string strRow = (string)row[1];
                this.ComboAreaUnit.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnitArea)
                {
                    this.ComboAreaUnit.SelectedValue = strRow;
                    this.FillComboType(row, ref m_currentUnitOfArea, ref m_UnitOfAreaFormatRows, ref m_unitOfAreaPrecisionRows, ref this.ComboAreaFormat, ref this.ComboAreaPrecision);
                }
            }                       
            if (m_unitsAreaPerDistRows == null)
            {
                m_unitsAreaPerDistRows = astDB.GetUnitsOfAreaDistanceTable(out strErrorString,out strSuccessString).Rows;
            }
            // Area per length, weight per length and density go from unit straight to precision.
            // FillComboPrecision lists the precisions for the unit's current ReprKey.
            int selectedUnitAreaPerDist = (int)(this.m_currentUnitOfAreaPerDist.UnitKey);
            foreach (System.Data.DataRow row in m_unitsAreaPerDistRows)
            {
                string strRow = (string)row[1];
                this.ComboAreaPerLength.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnitAreaPerDist)
                {
                    this.ComboAreaPerLength.SelectedValue = strRow;
                    this.FillComboPrecision(ref this.ComboAreaPerLengthPrecision, ref m_currentUnitOfAreaPerDist, ref m_unitsAreaPerDistPrecisionRows);
                }
            }
            if (m_unitsWeightFormatRows == null)
            {
                m_unitsWeightFormatRows = astDB.GetUnitsOfWeightTable(out strErrorString,out strSuccessString).Rows;
            }
            // Weight precision is filled by FillWeightPrecision, which finds the row again from
            // the combo's selected name rather than taking it from this loop.
            int selectedUnitWeight = (int)(this.m_currentUnitOfWeight.UnitKey);
            foreach (System.Data.DataRow row in m_unitsWeightFormatRows)
            {
                string strRow = (string)row[1];
                this.ComboWeightUnits.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnitWeight)
                {
                    this.ComboWeightUnits.SelectedValue = strRow;
                    this.FillWeightPrecision();
                }
            }
            if (m_unitsWeightPerDistRows == null)
            {
                m_unitsWeightPerDistRows = astDB.GetUnitsOfWeightDistanceTable(out strErrorString,out strSuccessString).Rows;
            }
            int selectedUnitWeightPerDist = (int)(this.m_currentUnitOfWeightPerDist.UnitKey);
            foreach (System.Data.DataRow row in m_unitsWeightPerDistRows)
            {
                string strRow = (string)row[1];
                this.ComboWeightPerLength.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnitWeightPerDist)
                {
                    this.ComboWeightPerLength.SelectedValue = strRow;
                    this.FillComboPrecision(ref this.ComboWeightPerLengthPrecision, ref m_currentUnitOfWeightPerDist, ref m_unitsWeightPerDistPrecisionRows);
                }
            }
            if (m_unitsDensityFormatRows == null)
            {
                m_unitsDensityFormatRows = astDB.GetUnitsOfDensityTable(out strErrorString,out strSuccessString).Rows;
            }
            int selectedUnitDensity = (int)(this.m_currentUnitDensity.UnitKey);
            foreach (System.Data.DataRow row in m_unitsDensityFormatRows)
            {
                string strRow = (string)row[1];
                this.ComboDensityType.Items.Add(strRow);
                int i = (int)row[0];
                if (i == selectedUnitDensity)
                {
                    this.ComboDensityType.SelectedValue = strRow;
                    this.FillComboPrecision(ref this.ComboDensityPrecision, ref m_currentUnitDensity, ref m_unitsDensityPrecisionRows);
                }
            }
        }
        /// <summary>
        /// Rebuilds a format combo for the unit in unitDistanceRow, then its precision combo.
        /// During init it selects the row matching currentUnit.ReprKey. Afterwards Clear leaves
        /// nothing selected, so the first row is selected and its key becomes the unit's ReprKey.
        /// Later rows then no longer match, because selectedUnit now holds that first key. Example:
        /// rows (5, A) and (7, B) with ReprKey 7 select B during init, but select A and set ReprKey
        /// to 5 afterwards. The new rows are returned through unitsFormatRow for later name
        /// lookups.
        /// </summary>
        private void FillComboType(System.Data.DataRow unitDistanceRow, ref Unit currentUnit, ref System.Data.DataRowCollection unitsFormatRow, ref System.Data.DataRowCollection precisionRows, ref System.Windows.Controls.ComboBox comboType, ref System.Windows.Controls.ComboBox comboPrecision)
        {
            try
            {
                string strErrorString;
                AstorBase astDB = AstorBase.Instance;
                string strRunName;
                // Clearing first keeps a refill from appending to the previous unit's formats.
                comboType.Items.Clear();
                unitsFormatRow = astDB.GetUnitsFormatTable(unitDistanceRow, out strRunName,out strErrorString).Rows;
                int selectedUnit = (int)(currentUnit.ReprKey);
                foreach (System.Data.DataRow row in unitsFormatRow)
                {
                    string strRow = (string)row[1];
                    comboType.Items.Add(strRow);
                    int r = (int)row[0];
                    if (comboType.SelectedValue == null && !this.m_bIsOnInit)
                    {
                        selectedUnit = r;
                        comboType.SelectedValue = strRow;
                        currentUnit.ReprKey = (Unit.eSystemRepresentation)selectedUnit;
                    }
                    else if (r == selectedUnit)
                    {
                        comboType.SelectedValue = strRow;
                    }
                }
                // Precision depends on ReprKey, so it is refilled only after the format is
                // settled.
                this.FillComboPrecision(ref comboPrecision, ref currentUnit, ref precisionRows);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Lists the precisions for currentUnit.ReprKey and picks one by the same rule as
        /// FillComboType. During init it selects the stored PrecisionKey. Afterwards it selects the
        /// first row and overwrites PrecisionKey with that row's key. An empty table leaves the
        /// combo empty and the key unchanged.
        /// </summary>
        private void FillComboPrecision(ref System.Windows.Controls.ComboBox comboPrecision, ref Unit currentUnit, ref System.Data.DataRowCollection precisionRows)
        {
            try
            {
                string strErrorString;
                AstorBase astDB = AstorBase.Instance;
                string strRunName;
                comboPrecision.Items.Clear();
                // The precision table is requested by representation key, not by unit key.
                precisionRows = astDB.GetUnitsPrecision((int)(currentUnit.ReprKey), out strRunName,out strErrorString).Rows;
                int selectedPrecision = currentUnit.PrecisionKey;
                foreach (System.Data.DataRow row in precisionRows)
                {
                    string strRow = (string)row[1];
                    comboPrecision.Items.Add(strRow);
                    int r = (int)row[0];
                    if (comboPrecision.SelectedValue == null && !this.m_bIsOnInit)
                    {
                        comboPrecision.SelectedValue = strRow;
                        currentUnit.PrecisionKey = r;
                        selectedPrecision = r;
                    }
                    else if (r == selectedPrecision)
                    {
                        comboPrecision.SelectedValue = strRow;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Maps the chosen unit name back to its row through column 1 and stores column 0 as
        /// UnitKey. It then refills the next level: format and precision when a format combo is
        /// given, otherwise precision alone when only a precision combo is given. The first row
        /// with that name wins. A null selection, as while a combo is being cleared, matches no row
        /// and changes nothing.
        /// </summary>
        private void UnitSelectionChanged(System.Windows.Controls.ComboBox currCombo, ref System.Data.DataRowCollection currentRows, ref Unit currentUnit, ref System.Data.DataRowCollection currentUnitFormatRows, ref System.Data.DataRowCollection currentUnitPrecisionRows, ref System.Windows.Controls.ComboBox currentUnitFormatCombo, ref System.Windows.Controls.ComboBox currentUnitPrecisionCombo)
        {
            try
            {
                if (!this.m_bIsOnInit)
                {
                    string item = currCombo.SelectedItem as string;
                    foreach (System.Data.DataRow row in currentRows)
                    {
                        string strRow = (string)row[1];
                        if (strRow == item)
                        {
                            // Only UnitKey changes here. ReprKey and PrecisionKey stay as they
                            // were until the refill below picks new ones.
                            currentUnit.UnitKey = (Unit.eSystemUnits)(int)row[0];
                            if (currentUnitFormatCombo != null)
                            {
                                this.FillComboType(row, ref currentUnit, ref currentUnitFormatRows, ref currentUnitPrecisionRows, ref currentUnitFormatCombo, ref currentUnitPrecisionCombo);
                            }
                            else if (currentUnitPrecisionCombo != null)
                            {
                                this.FillComboPrecision(ref currentUnitPrecisionCombo, ref currentUnit, ref currentUnitPrecisionRows);
                            }
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Stores the key of the chosen format as ReprKey and rebuilds the precision list for it.
        /// The precision refill runs even when no row matched, and then uses the unchanged ReprKey.
        /// </summary>
        private void UnitFormatChanged(System.Windows.Controls.ComboBox currUnitCombo, ref System.Data.DataRowCollection currUnitFormatRows, ref Unit currentUnit, ref System.Windows.Controls.ComboBox currPrecisionCombo, ref System.Data.DataRowCollection currPrecisionRows)
        {
            try
            {
                if (!this.m_bIsOnInit)
                {
                    string item = currUnitCombo.SelectedItem as string;
                    foreach (System.Data.DataRow row in currUnitFormatRows)
                    {
                        string strRow = (string)row[1];
                        if (strRow == item)
                        {
                            currentUnit.ReprKey = (Unit.eSystemRepresentation)(int)row[0];
                            break;
                        }
                    }
                    this.FillComboPrecision(ref currPrecisionCombo, ref currentUnit, ref currPrecisionRows);
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Stores the key of the chosen precision name as PrecisionKey. An unmatched or null
        /// selection leaves it unchanged.
        /// </summary>
        private void UnitPrecisionChanged(System.Windows.Controls.ComboBox comboPrecision, ref System.Data.DataRowCollection currentPrecisionRows, ref Unit currentUnit)
        {
            try
            {
                if (!this.m_bIsOnInit)
                {
                    string item = comboPrecision.SelectedItem as string;
                    foreach (System.Data.DataRow row in currentPrecisionRows)
                    {
                        string strRow = (string)row[1];
                        if (strRow == item)
                        {
                            currentUnit.PrecisionKey = (int)row[0];
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Format changes in the shared distance combo go to the sheet unit. Without alternate
        /// units, the model field is then set to that unit, so it picks up the change as well.
        /// </summary>
        private void ComboUnitsType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            UnitFormatChanged(this.ComboDistanceUnitsType, ref m_UnitOfDistFormatRows, ref m_currentUnitDistanceGUI, ref this.ComboDistancePrecision, ref m_unitOfDistPrecisionRows);
            // IsChecked false gives !false, which is true, so the copy runs. A null IsChecked
            // gives null, which ?? turns into false, so the copy is skipped.
            if (!this.AlternateUnits.IsChecked ?? false)
            {
                m_currentUnitDistanceModel = m_currentUnitDistanceGUI;
            }
        }

        /// <summary>
        /// Sets the sheet unit's key and refills the shared format and precision combos for it.
        /// </summary>
        private void ComboDistanceUnitsGUI_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UnitSelectionChanged(this.ComboDistanceUnitsGUI, ref m_UnitsOfDistRows, ref m_currentUnitDistanceGUI, ref m_UnitOfDistFormatRows, ref m_unitOfDistPrecisionRows, ref this.ComboDistanceUnitsType, ref this.ComboDistancePrecision);
        }

        private void ComboPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UnitPrecisionChanged(this.ComboDistancePrecision, ref m_unitOfDistPrecisionRows, ref m_currentUnitDistanceGUI);
            // As with the format, the model unit follows when there are no alternate units.
            if (!this.AlternateUnits.IsChecked ?? false)
            {
                m_currentUnitDistanceModel = m_currentUnitDistanceGUI;
            }
        }

        /// <summary>
        /// With alternate units checked the main unit combo feeds the model unit's working copy;
        /// otherwise it feeds m_currentUnitDistanceGUI, which the format change copies to the model.
        /// </summary>
        private void ComboBoxUnits_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.AlternateUnits.IsChecked == true)
                UnitSelectionChanged(this.ComboDistanceUnits, ref m_UnitsOfDistRows, ref m_currentUnitDistanceModel, ref m_UnitOfDistFormatRows, ref m_unitOfDistPrecisionRows, ref this.ComboDistanceUnitsType, ref this.ComboDistancePrecision);
            else
                UnitSelectionChanged(this.ComboDistanceUnits, ref m_UnitsOfDistRows, ref m_currentUnitDistanceGUI, ref m_UnitOfDistFormatRows, ref m_unitOfDistPrecisionRows, ref this.ComboDistanceUnitsType, ref this.ComboDistancePrecision);
        }

        /// <summary>
        /// The angle combo holds formats, so its change goes through UnitFormatChanged rather than
        /// UnitSelectionChanged.
        /// </summary>
        private void ComboAngle_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitFormatChanged(this.ComboAngleType, ref m_unitsAngleFormatRows, ref m_currentUnitAngle, ref this.ComboAnglePrecision, ref m_unitsAnglePrecisionRows);
        }

        private void ComboAnglePrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitPrecisionChanged(this.ComboAnglePrecision, ref m_unitsAnglePrecisionRows, ref m_currentUnitAngle);
        }

        private void ComboAreaUnit_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitSelectionChanged(this.ComboAreaUnit, ref m_UnitsOfAreaRows, ref m_currentUnitOfArea, ref m_UnitOfAreaFormatRows, ref m_unitOfAreaPrecisionRows, ref this.ComboAreaFormat, ref this.ComboAreaPrecision);
        }

        private void ComboAreaFormat_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitFormatChanged(this.ComboAreaFormat, ref m_UnitOfAreaFormatRows, ref m_currentUnitOfArea, ref this.ComboAreaPrecision, ref m_unitOfAreaPrecisionRows);
        }

        private void ComboAreaPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitPrecisionChanged(this.ComboAreaPrecision, ref m_unitOfAreaPrecisionRows, ref m_currentUnitOfArea);
        }

        /// <summary>
        /// The null combo makes UnitSelectionChanged skip the format level and refill only the
        /// precision combo. The rows local exists only to fill the ref parameter.
        /// </summary>
        private void ComboAreaPerLength_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox combo = null;
            System.Data.DataRowCollection rows = null;
            this.UnitSelectionChanged(this.ComboAreaPerLength, ref m_unitsAreaPerDistRows, ref m_currentUnitOfAreaPerDist, ref rows, ref m_unitsAreaPerDistPrecisionRows, ref combo, ref this.ComboAreaPerLengthPrecision);
        }

        private void ComboAreaPerLengthPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitPrecisionChanged(this.ComboAreaPerLengthPrecision, ref m_unitsAreaPerDistPrecisionRows, ref m_currentUnitOfAreaPerDist);
        }

        /// <summary>
        /// Finds the weight row whose name matches the selected item and sets its key as the weight
        /// UnitKey. It reads UnitsPrecision through ReadTable, passing that row's column 3 as the
        /// UnitsTypeKey field, and shows each result's RunName keyed by column 0. Selection follows
        /// the same init and first-row rule as FillComboPrecision. With no selected item, no row
        /// matches and the precision combo is left as it was. It has no try block, so a failed read
        /// propagates to the caller.
        /// </summary>
        private void FillWeightPrecision()
        {
            string strItem = this.ComboWeightUnits.SelectedItem as string;
            foreach (System.Data.DataRow row in m_unitsWeightFormatRows)
            {
                string strRow = (string)row[1];
                if (strRow == strItem)
                {
                    m_currentUnitOfWeight.UnitKey = (Unit.eSystemUnits)(int)row[0];
                    string strQuery = "SELECT * FROM [UnitsPrecision]";
                    Dictionary<string, object> htFields = new Dictionary<string, object>();
                    htFields.Add("UnitsTypeKey", row[3]);

                    System.Data.DataTable precisionTable = AstorBase.Instance.ReadTable("UnitsPrecision", strQuery, htFields, "", "");
                    m_unitsWeightPrecisionRows = precisionTable.Rows;
                    this.ComboWeightUnitsPrecision.Items.Clear();
                    int selectedPrecision = m_currentUnitOfWeight.PrecisionKey;
                    foreach (System.Data.DataRow rowX in m_unitsWeightPrecisionRows)
                    {
                        string strPrecision = (string)rowX["RunName"];
                        this.ComboWeightUnitsPrecision.Items.Add(strPrecision);
                        int precisionKey = (int)rowX[0];
                        if (this.ComboWeightUnitsPrecision.SelectedValue == null && !this.m_bIsOnInit)
                        {
                            this.ComboWeightUnitsPrecision.SelectedValue = strPrecision;
                            m_currentUnitOfWeight.PrecisionKey = precisionKey;
                            selectedPrecision = precisionKey;
                        }
                        else if (precisionKey == selectedPrecision)
                        {
                            this.ComboWeightUnitsPrecision.SelectedValue = strPrecision;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// PopulateUnits calls FillWeightPrecision directly during init, so this handler runs it
        /// only afterwards.
        /// </summary>
        private void ComboWeightUnits_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!this.m_bIsOnInit)
            {
                FillWeightPrecision();
            }
        }

        /// <summary>
        /// Weight precision rows come from FillWeightPrecision, so their names and keys line up
        /// with this lookup.
        /// </summary>
        private void ComboWeightUnitsPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitPrecisionChanged(this.ComboWeightUnitsPrecision, ref m_unitsWeightPrecisionRows, ref m_currentUnitOfWeight);
        }

        /// <summary>
        /// Same unit-then-precision path as area per length, with a null format combo.
        /// </summary>
        private void ComboWeightPerLenght_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox combo = null;
            System.Data.DataRowCollection rows = null;
            this.UnitSelectionChanged(this.ComboWeightPerLength, ref m_unitsWeightPerDistRows, ref m_currentUnitOfWeightPerDist, ref rows, ref m_unitsWeightPerDistPrecisionRows, ref combo, ref this.ComboWeightPerLengthPrecision);
        }

        private void ComboWeightPerLengthPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitPrecisionChanged(this.ComboWeightPerLengthPrecision, ref m_unitsWeightPerDistPrecisionRows, ref m_currentUnitOfWeightPerDist);
        }

        /// <summary>
        /// Density also skips the format level. Its combo is matched on UnitKey, although its rows
        /// are held in m_unitsDensityFormatRows.
        /// </summary>
        private void ComboDensity_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox combo = null;
            System.Data.DataRowCollection rows = null;
            this.UnitSelectionChanged(this.ComboDensityType, ref m_unitsDensityFormatRows, ref m_currentUnitDensity, ref rows, ref m_unitsDensityPrecisionRows, ref combo, ref this.ComboDensityPrecision);
        }

        private void ComboDensityPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UnitPrecisionChanged(this.ComboDensityPrecision, ref m_unitsDensityPrecisionRows, ref m_currentUnitDensity);
        }

        /// <summary>
        /// Reads IsChecked instead of assuming a checked state, so it handles both states. Hiding
        /// the sheet combo leaves m_currentUnitDistanceGUI as it is, and ButtonOk_Click ignores
        /// that unit while the box is unchecked.
        /// </summary>
        private void AlternateUnits_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.AlternateUnits.IsChecked == true)
            {
                this.ComboDistanceUnitsGUI.Visibility = System.Windows.Visibility.Visible;
                UnitsSheets.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.ComboDistanceUnitsGUI.Visibility = System.Windows.Visibility.Collapsed;
                UnitsSheets.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
