using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.IP
{
    partial class ElectrodeQC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Must be implemented
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            if (CSYS.iInteractive() != 1)
            {
                CSYS.Abort(_("This GX must be run interactively."));
            }

            try {
                this.isConstructing = true;

                this.Gray = CMVIEW.iColor(_n("K128"));
                this.Red = CMVIEW.iColor(_n("R"));
                this.Green = CMVIEW.iColor(_n("G"));

                this.RxText = _("Rx");
                this.TxText = _("Tx");

                this.rxXVV = CVV.Create(1, 0);
                this.rxYVV = CVV.Create(1, 0);
                this.txXVV = CVV.Create(1, 0);
                this.txYVV = CVV.Create(1, 0);

                this.rxOnTimeMaskVV = CVV.Create(0, 0);
                this.rxOffTimeMaskVV = CVV.Create(0, 0);
                this.txOnTimeMaskVV = CVV.Create(0, 0);
                this.txOffTimeMaskVV = CVV.Create(0, 0);

                this.edb = CEDB.Current();
                this.db = edb.Lock();

                CSYS.Progress(1);
                CSYS.ProgName(_("Loading electrodes"), 2);

                ReadElectrodeLocationsAndMaskValues();

                CSYS.Progress(0);

                ini.RefreshControls();
                EnableDisableSelections();
                AddNewRow();

                this.dataGridView1.Enabled = false;

                string map = this.planMap.strFilePath();
                if (!string.IsNullOrEmpty(map) && System.IO.File.Exists(map))
                {
                    LoadPlanMap();
                }

                dataGridView1.DefaultCellStyle.SelectionBackColor = dataGridView1.DefaultCellStyle.BackColor;
                dataGridView1.DefaultCellStyle.SelectionForeColor = dataGridView1.DefaultCellStyle.ForeColor;

                System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
                ToolTip1.ShowAlways = true;
                ToolTip1.SetToolTip(this.addMask, _("Add a mask selection row to the table"));
                ToolTip1 = new System.Windows.Forms.ToolTip();
                ToolTip1.ShowAlways = true;
                ToolTip1.SetToolTip(this.removeMask, _("Delete the currently selected mask selection row from the table"));

                AcceptRejectToolTipText = _("Check to accept, uncheck to reject");
                AcceptRejectToolTipTextUndefined = _("Locate or select an electrode first");
            }
            finally
            {
                isConstructing = false;
            }

            base.InitializeForm();

            EndGrowFormDuringTranslation();
        }

        private void ReadElectrodeLocationsAndMaskValues()
        {
            try
            {
                using (CIP cip = CIP.Create())
                {
                    cip.GetElectrodeLocationsAndMaskValues(db, "", (int)RXTX.TX, txXVV, txYVV, txOffTimeMaskVV, txOnTimeMaskVV);
                    cip.GetElectrodeLocationsAndMaskValues(db, "", (int)RXTX.RX, rxXVV, rxYVV, rxOffTimeMaskVV, rxOnTimeMaskVV);

                    int length = txXVV.iLength();
                    for (int i = 0; i < length; i++)
                        txList.Add(new Core.Point2D(txXVV.rGetReal(i), txYVV.rGetReal(i)));

                    length = rxXVV.iLength();
                    for (int i = 0; i < length; i++)
                        rxList.Add(new Core.Point2D(rxXVV.rGetReal(i), rxYVV.rGetReal(i)));
                }

                CountQC(txOnTimeMaskVV, out TXOnTimeAccept, out TXOnTimeReject);
                CountQC(rxOnTimeMaskVV, out RXOnTimeAccept, out RXOnTimeReject);
                CountQC(txOffTimeMaskVV, out TXOffTimeAccept, out TXOffTimeReject);
                CountQC(rxOffTimeMaskVV, out RXOffTimeAccept, out RXOffTimeReject);

                rxX = ListOfElectrodes(rxXVV);
                rxY = ListOfElectrodes(rxYVV);
                txX = ListOfElectrodes(txXVV);
                txY = ListOfElectrodes(txYVV);

                this.MinX = 1e32;
                this.MaxX = -9e31;
                double minX = Core.Data.DoubleDummy, maxX = Core.Data.DoubleDummy;
                rxXVV.RangeDouble(ref minX, ref maxX);
                if (minX != Core.Data.DoubleDummy)
                {
                    this.MinX = Math.Min(this.MinX, minX);
                    this.MaxX = Math.Max(this.MaxX, maxX);
                }
                txXVV.RangeDouble(ref minX, ref maxX);
                if (minX != Core.Data.DoubleDummy)
                {
                    this.MinX = Math.Min(this.MinX, minX);
                    this.MaxX = Math.Max(this.MaxX, maxX);
                }

                this.MinY = 1e32;
                this.MaxY = -9e31;
                rxYVV.RangeDouble(ref minX, ref maxX);
                if (minX != Core.Data.DoubleDummy)
                {
                    this.MinY = Math.Min(this.MinY, minX);
                    this.MaxY = Math.Max(this.MaxY, maxX);
                }
                txYVV.RangeDouble(ref minX, ref maxX);
                if (minX != Core.Data.DoubleDummy)
                {
                    this.MinY = Math.Min(this.MinY, minX);
                    this.MaxY = Math.Max(this.MaxY, maxX);
                }
            }
            catch (Exception ex)
            {
                Core.ExceptionMethods.DisplayMessageException(this.Handle, _("Error reading electrode locations."), this.Text, ex);
                CSYS.iClearErrAP();
                CSYS.Exit();
            }
        }

        private void EnableDisableSelections()
        {
            if (this.txRadioButton.Checked)
            {
                if (this.onTimeRadioButton.Checked)
                {
                    this.accept.Enabled = (TXOnTimeAccept > 0);
                    this.reject.Enabled = (TXOnTimeReject > 0);
                }
                else
                {
                    this.accept.Enabled = (TXOffTimeAccept > 0);
                    this.reject.Enabled = (TXOffTimeReject > 0);
                }
            }
            else
            {
                if (this.onTimeRadioButton.Checked)
                {
                    this.accept.Enabled = (RXOnTimeAccept > 0);
                    this.reject.Enabled = (RXOnTimeReject > 0); 
                }
                else
                {
                    this.accept.Enabled = (RXOffTimeAccept > 0);
                    this.reject.Enabled = (RXOffTimeReject > 0);
                }
            }
        }

        private void CountQC(CVV qcVV, out int accept, out int reject)
        {
            accept = 0;
            reject = 0;
            int length = qcVV.iLength();
            for (int i = 0; i < length; i++)
            {
                QCFlag flag = GetQCFlagFromValue(qcVV.iGetInt(i));
                if (flag == QCFlag.Accept) accept++;
                else reject++;
            }
        }

        private int GetCountQC(RXTX rxtx, QCChan qcChan, QCFlag qcFlag)
        {
            if (rxtx == RXTX.RX)
            {
                if (qcChan == QCChan.OnTime)
                {
                    if (qcFlag == QCFlag.Accept)
                        return RXOnTimeAccept;
                    return RXOnTimeReject;
                }
                else
                {
                    if (qcFlag == QCFlag.Accept)
                        return RXOffTimeAccept;
                    return RXOffTimeReject;
                }
            }
            else //TX
            {
                if (qcChan == QCChan.OnTime)
                {
                    if (qcFlag == QCFlag.Accept)
                        return TXOnTimeAccept;
                    return TXOnTimeReject;
                }
                else
                {
                    if (qcFlag == QCFlag.Accept)
                        return TXOffTimeAccept;
                    return TXOffTimeReject;
                }
            }
        }

        /// <summary>
        /// Must be implemented, even if returning false
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool retVal = true;


            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                retVal = false;
            }

            return retVal;
        }


        [CGXAttribute("")]  // this means the gx has no run arguments
        public void Run()
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    result = this.ShowDialog();
                }
            }
            catch (ApplicationException ex)
            {
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = System.Windows.Forms.DialogResult.Cancel;  // the only time ApplicationException happens is failed validation
                }
            }
            catch (System.Exception ex)
            {
                CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
            }

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                } 
                catch (System.Exception ex) 
                {
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string strError = "";
            if (!this.bValidateDialog(ref strError, false))  // just setup in interactive mode
            {
                CSYS.Abort(strError);
            }

            try
            {
                if (!ApplyChanges())
                {
                    return;
                }
            } 
            catch (Exception ex)
            {
                CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
            }
            finally
            {
                if (!retainSymbols.Checked)
                {
                    DeleteAllElectrodeLocations();
                }
            }
        }


        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Save sheet setup back to ini file (including controls on sheet and pick/mask parameters)
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            if (e.ColumnIndex == LocateColumn)
                LocateElectrode(e);
        }

        private void LocateElectrode(DataGridViewCellEventArgs e)
        {
            try
            {
                this.Hide();

                ElectrodeQC.SwitchToThisWindow(Process.GetCurrentProcess().MainWindowHandle, true); // bring project window to the front
                if (emap.iGetWindowState() == 1) emap.SetWindowState(0); // if minimized, show it so user can pick a point

                emap.MakeCurrent();
                emap.iSetCurrentView(_n("*Data"));
                double rX = 0.0, rY = 0.0;
                if (emap.iGetPoint(_("Select electrode..."), ref rX, ref rY) != 0)
                    return;

                // we look for electrode from (rX, rY) and search for nearest electrode from the correct list
                QCFlag onTimeQC, offTimeQC;
                RXTX rxtx = (txRadioButton.Checked == true) ? RXTX.TX : RXTX.RX;
                int electrodeIndex = FindClosestElectrode(rxtx, ref rX, ref rY, out onTimeQC, out offTimeQC);

                // Validate result
                if (electrodeIndex == UndefinedElectrodeIndex)
                {
                    System.Windows.Forms.MessageBox.Show(_("Unable to locate closest electrode"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                if (areOtherRowsWithTheSameElectrode(-1, electrodeIndex, rxtx))
                {
                    string message = string.Format(_("The electrode at ({0}, {1}) is already in the table."), rX, rY);
                    System.Windows.Forms.MessageBox.Show(message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                // Remove the change that was made on electrode that this row was at if no other rows are poiting to this electrode 
                if (CurrentElectrode != UndefinedElectrodeIndex && !areOtherRowsWithTheSameElectrode(CurrentRow, CurrentElectrode, CurrentRXTX))
                    RemoveChange(CurrentRXTX, CurrentElectrode);

                // update cached values of row info
                CurrentElectrode = electrodeIndex;
                CurrentRXTX = rxtx;
                CurrentX = rX;
                CurrentY = rY;

                // Update grid UI info for this row
                SetGridInfo(e.RowIndex, electrodeIndex, rxtx, rX, rY, onTimeQC, offTimeQC);

                // Cache the change and update controls
                AddOrModifyChange(electrodeIndex, rxtx, rX, rY, onTimeQC, offTimeQC);
            }
            finally
            {
                this.Show();
            }
        }

        private int FindClosestElectrode(RXTX rXTX, ref double rX, ref double rY, out QCFlag onTimeQC, out QCFlag offTimeQC)
        {
            onTimeQC = offTimeQC = QCFlag.Reject;
            int closest = UndefinedElectrodeIndex;

            CVV maskVVFlag, onTimeQCVV, offTimeQCVV;
            List<Ixritra.Core.Point2D> electrodesList;

            if (rXTX == RXTX.RX)
            {
                electrodesList = rxList;
                maskVVFlag = (onTimeRadioButton.Checked == true) ? rxOnTimeMaskVV : rxOffTimeMaskVV;
                onTimeQCVV = rxOnTimeMaskVV;
                offTimeQCVV = rxOffTimeMaskVV;
            }
            else
            {
                electrodesList = txList;
                maskVVFlag = (onTimeRadioButton.Checked == true) ? txOnTimeMaskVV : txOffTimeMaskVV;
                onTimeQCVV = txOnTimeMaskVV;
                offTimeQCVV = txOffTimeMaskVV;
            }

            int count = electrodesList.Count;
            double distance = double.MaxValue;
            for (int i = 0; i < count; i++)
            {
                QCFlag flag = GetQCFlagFromValue(maskVVFlag.iGetInt(i));
                if (flag == QCFlag.Accept && !accept.Checked) continue;
                if (flag == QCFlag.Reject && !reject.Checked) continue;

                double diffX = (rX - electrodesList[i].X);
                double diffY = (rY - electrodesList[i].Y);
                double dist = Math.Sqrt((diffX * diffX) + (diffY * diffY));
                if (dist < distance)
                {
                    closest = i;
                    distance = dist;
                }
            }

            if (closest != UndefinedElectrodeIndex)
            {
                rX = electrodesList[closest].X;
                rY = electrodesList[closest].Y;
                onTimeQC = GetQCFlagFromValue(onTimeQCVV.iGetInt(closest));
                offTimeQC = GetQCFlagFromValue(offTimeQCVV.iGetInt(closest));
            }

            return closest;
        }

        private void SetGridInfo(int rowIndex, int electrodeIndex, RXTX rxtx, double rX, double rY, QCFlag onTimeQC, QCFlag offTimeQC)
        {
            SetRXTX(rowIndex, rxtx);
            InitLocationComboBoxes(rowIndex, rxtx, rX, rY);
            SetQCFlagToCell(rowIndex, OnTimeColumn, onTimeQC);
            SetQCFlagToCell(rowIndex, OffTimeColumn, offTimeQC);

            DataGridViewTextBoxCell index_tbCell = dataGridView1.Rows[rowIndex].Cells[IndexColumn]  as DataGridViewTextBoxCell;
            index_tbCell.Value = electrodeIndex.ToString();
        }

        private void SetGridQCInfo(int rowIndex, int electrodeIndex, RXTX rxtx)
        {
            CVV onVV = (rxtx == RXTX.RX) ? rxOnTimeMaskVV : txOnTimeMaskVV;
            CVV offVV = (rxtx == RXTX.RX) ? rxOffTimeMaskVV : txOffTimeMaskVV;

            QCFlag onTimeQC = GetQCFlagFromValue(onVV.iGetInt(electrodeIndex));
            QCFlag offTimeQC = GetQCFlagFromValue(offVV.iGetInt(electrodeIndex));

            SetGridQCInfo(rowIndex, electrodeIndex, onTimeQC, offTimeQC);
        }

        private void SetGridQCInfo(int rowIndex, int electrodeIndex, QCFlag onTimeQC, QCFlag offTimeQC)
        {
            SetQCFlagToCell(rowIndex, OnTimeColumn, onTimeQC);
            SetQCFlagToCell(rowIndex, OffTimeColumn, offTimeQC);

            DataGridViewTextBoxCell index_tbCell = dataGridView1.Rows[rowIndex].Cells[IndexColumn] as DataGridViewTextBoxCell;
            index_tbCell.Value = electrodeIndex.ToString();
        }

        private void InitLocationComboBoxes(int rowIndex, RXTX rxtx, double rX = -1e32, double rY = -1e32)
        {
            string[] xs = (rxtx == RXTX.RX) ? rxX : txX;
            string[] ys = (rxtx == RXTX.RX) ? rxY : txY;

            DataGridViewComboBoxCell x_cBoxCell = dataGridView1.Rows[rowIndex].Cells[XColumn] as DataGridViewComboBoxCell;
            DataGridViewComboBoxCell y_cBoxCell = dataGridView1.Rows[rowIndex].Cells[YColumn] as DataGridViewComboBoxCell;

            bool holdConstructing = this.isConstructing;
            try
            {
                this.isConstructing = true;

                x_cBoxCell.Items.Clear();
                x_cBoxCell.Items.AddRange(xs); // add new values

                if (rX != -1e32)
                    x_cBoxCell.Value = rX.ToString(); // Set the user's choice

                y_cBoxCell.Items.Clear();
                y_cBoxCell.Items.AddRange(ys);

                if (rY != -1e32)
                    y_cBoxCell.Value = rY.ToString(); // Set the user's choice
            }
            finally
            {
                this.isConstructing = holdConstructing;
            }
        }

        private string[] SubListOfElectrodes(List<Core.Point2D> electrodesList, double primaryValue, bool primaryIsX)
        {
            List<string> rangeList = new List<string>();
            double val;
            foreach (Core.Point2D point in electrodesList)
            {
                val = primaryIsX ? point.X : point.Y;
                if (val == primaryValue)
                {
                    rangeList.Add(primaryIsX ? point.Y.ToString() : point.X.ToString());
                }
            }

            return rangeList.ToArray();
        }

        private string[] ListOfElectrodes(CVV vv)
        {
            using (CVV tempX = CVV.Create(1, 0))
            {
                tempX.Copy(vv);
                tempX.Sort(0);
                CVVU.DummyRepeat(tempX, 0);
                CVVU.RemoveDummy(tempX);

                int length = tempX.iLength();
                List<string> rangeList = new List<string>();
                for (int i = 0; i < length; i++)
                    rangeList.Add(tempX.rGetReal(i).ToString());

                return rangeList.ToArray();
            }
        }

        private bool isRowDefined(int rowIndex)
        {
            int index = GetElectrodeIndexFromRow(rowIndex);
            if (index == UndefinedElectrodeIndex)
                return false;

            return true;
        }

        private bool areOtherRowsWithTheSameElectrode(int currentRow, int electrodeIndex, RXTX rxtx)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Check if electrode already in table
                if (i != currentRow && GetRXTXFromRow(i) == rxtx && GetElectrodeIndexFromRow(i) == electrodeIndex)
                {
                    return true;
                }
            }

            return false;
        }

        private bool GetGridInfo(int rowIndex, out int electrodeIndex, out RXTX rxtx, out double rX, out double rY, out QCFlag onTimeQC, out QCFlag offTimeQC)
        {
            rxtx = RXTX.RX;
            rX = double.NaN;
            rY = double.NaN;
            onTimeQC = QCFlag.Reject;
            offTimeQC = QCFlag.Reject;
            electrodeIndex = UndefinedElectrodeIndex;

            if (!isRowDefined(rowIndex))
                return false;

            DataGridViewTextBoxCell rxtx_tbCell = dataGridView1.Rows[rowIndex].Cells[RXTXColumn] as DataGridViewTextBoxCell;
            if (rxtx_tbCell.Value == null)
                return false;
            if (!rxtx_tbCell.Value.ToString().Equals(RxText) && !rxtx_tbCell.Value.ToString().Equals(TxText))
                return false;

            rxtx = (rxtx_tbCell.Value.ToString().Equals(RxText) == true) ? RXTX.RX : RXTX.TX;

            DataGridViewComboBoxCell x_cBoxCell = dataGridView1.Rows[rxtx_tbCell.RowIndex].Cells[XColumn] as DataGridViewComboBoxCell;
            DataGridViewComboBoxCell y_cBoxCell = dataGridView1.Rows[rxtx_tbCell.RowIndex].Cells[YColumn] as DataGridViewComboBoxCell;

            if (x_cBoxCell.Value == null || y_cBoxCell.Value == null)
                return false;

            if (!double.TryParse(x_cBoxCell.Value.ToString(), out rX) || !double.TryParse(y_cBoxCell.Value.ToString(), out rY))
                return false;

            DataGridViewCheckBoxCell onTime_cBCell = dataGridView1.Rows[rowIndex].Cells[OnTimeColumn] as DataGridViewCheckBoxCell;
            DataGridViewCheckBoxCell offTime_cBCell = dataGridView1.Rows[rowIndex].Cells[OffTimeColumn] as DataGridViewCheckBoxCell;

            onTimeQC = GetQCFlagFromCell(onTime_cBCell);
            offTimeQC = GetQCFlagFromCell(offTime_cBCell);

            if (onTimeQC == QCFlag.Unknown || offTimeQC == QCFlag.Unknown)
                return false;

            DataGridViewTextBoxCell index_tbCell = dataGridView1.Rows[rxtx_tbCell.RowIndex].Cells[IndexColumn] as DataGridViewTextBoxCell;
            if (index_tbCell.Value == null)
                return false;

            if (!int.TryParse(index_tbCell.Value.ToString(), out electrodeIndex))
                return false;

            return true;
        }

        private void SetRXTX(int rowIndex, RXTX eRXTX)
        {
            DataGridViewTextBoxCell rxtx_tbCell = dataGridView1.Rows[rowIndex].Cells[RXTXColumn] as DataGridViewTextBoxCell;
            if (eRXTX == RXTX.RX)
                rxtx_tbCell.Value = RxText;
            else
                rxtx_tbCell.Value = TxText;
        }

        private int GetQCFlagChannelValue(QCFlag qcFlag)
        {
            return (qcFlag == QCFlag.Accept) ? AcceptValue : RejectValue;
        }

        private QCFlag GetQCFlagFromValue(int value)
        {
            return  value == AcceptValue || value == UnknownValue ? QCFlag.Accept : QCFlag.Reject;
        }

        private QCFlag GetQCFlagFromCell(DataGridViewCheckBoxCell cell)
        {
            return (cell.Value == cell.TrueValue) ? QCFlag.Accept : QCFlag.Reject;
        }

        private void SetQCFlagToCell(DataGridViewCheckBoxCell cell, QCFlag flag)
        {
            cell.ReadOnly = (flag == QCFlag.Unknown);
            cell.Value = (flag == QCFlag.Accept) ? cell.TrueValue : cell.FalseValue;
        }

        private void SetQCFlagToCell(int rowIndex, int flagColumn, QCFlag flag)
        {
            bool heldConstructing = this.isConstructing;
            try
            {
                this.isConstructing = true;

                DataGridViewCheckBoxCell flag_cChkCell = dataGridView1.Rows[rowIndex].Cells[flagColumn] as DataGridViewCheckBoxCell;

                SetQCFlagToCell(flag_cChkCell, flag);
            } finally {
                this.isConstructing = heldConstructing;
            }
        }


        private QCFlag GetQCFlag(int rowIndex, QCChan qcChan)
        {
            int column = (qcChan == QCChan.OffTime) ? OffTimeColumn : OnTimeColumn;

            DataGridViewCheckBoxCell flag_cChkCell = dataGridView1.Rows[rowIndex].Cells[column] as DataGridViewCheckBoxCell;

            return GetQCFlagFromCell(flag_cChkCell);
        }

        private QCFlag ToggleQCValue(DataGridViewCheckBoxCell cell)
        {
            if (cell.ColumnIndex != OnTimeColumn && cell.ColumnIndex != OffTimeColumn)
                throw new ApplicationException(_n("Wrong column for QC"));

            if (!isRowDefined(cell.RowIndex))
                return QCFlag.Unknown;

            QCFlag toggle;
            if (GetQCFlagFromCell(cell) == QCFlag.Accept)
                toggle = QCFlag.Reject;
            else
                toggle = QCFlag.Accept;

            SetQCFlagToCell(cell, toggle);

            UpdateElectrodeQC(cell, toggle);

            return toggle;
        }

        private QCFlag GetDisplayedQCFlagValue(int electrodeIndex, RXTX rxtx, QCChan qcChan)
        {
            CVV qcVV;
            if (rxtx == RXTX.RX)
            {
                qcVV = (qcChan == QCChan.OffTime) ? rxOffTimeMaskVV : rxOnTimeMaskVV;
            }
            else
            {
                qcVV = (qcChan == QCChan.OffTime) ? txOffTimeMaskVV : txOnTimeMaskVV;
            }

            return GetQCFlagFromValue(qcVV.iGetInt(electrodeIndex));
        }

        private void UpdateElectrodeQC(DataGridViewCheckBoxCell cell, QCFlag newQCFlag)
        {
            if (cell.ColumnIndex != OnTimeColumn && cell.ColumnIndex != OffTimeColumn)
                throw new ApplicationException(_n("Wrong column for QC"));

            QCChan qcChan = (cell.ColumnIndex == OnTimeColumn) ? QCChan.OnTime : QCChan.OffTime;

            RXTX rxtx;
            double rX, rY;
            QCFlag onTimeQC, offTimeQC;
            int electrodeIndex;
            if (!GetGridInfo(cell.RowIndex, out electrodeIndex, out rxtx, out rX, out rY, out onTimeQC, out offTimeQC))
                throw new ApplicationException(_n("Attempt to update QC on row that is not full defined"));


            CVV vv;
            if (rxtx == RXTX.RX)
                vv = (qcChan == QCChan.OffTime) ? rxOffTimeMaskVV : rxOnTimeMaskVV;
            else
                vv = (qcChan == QCChan.OffTime) ? txOffTimeMaskVV : txOnTimeMaskVV;

            int length = vv.iLength();
            if (electrodeIndex >= length)
                throw new ApplicationException(_n("QC VV indexing error"));

            vv.SetInt(electrodeIndex, GetQCFlagChannelValue(newQCFlag));
            RefreshCountQC(rxtx, qcChan);
            EnableDisableSelections();

            // Register the change
            if (qcChan == QCChan.OnTime) {
                onTimeQC = newQCFlag;
            } else {
                offTimeQC = newQCFlag;
            }

            AddOrModifyChange(electrodeIndex, rxtx, rX, rY, onTimeQC, offTimeQC);

            // Update plot if still displayed
            UpdatePlotWithQCChanges(rxtx, qcChan, newQCFlag);
        }

        private void RefreshCountQC(RXTX rxtx, QCChan qcChan)
        {
            if (rxtx == RXTX.RX)
            {
                if (qcChan == QCChan.OffTime)
                    CountQC(rxOffTimeMaskVV, out RXOffTimeAccept, out RXOffTimeReject);
                else
                    CountQC(rxOnTimeMaskVV, out RXOnTimeAccept, out RXOnTimeReject);
            }
            else
            {
                if (qcChan == QCChan.OffTime)
                    CountQC(txOffTimeMaskVV, out TXOffTimeAccept, out TXOffTimeReject);
                else
                    CountQC(txOnTimeMaskVV, out TXOnTimeAccept, out TXOnTimeReject);
            }
        }

        private void UpdatePlotWithQCChanges(RXTX rxtx, QCChan qcChan, QCFlag newQCFlag)
        {
            if (this.emap == null)
                return;

            QCFlag oldQcFlag = (newQCFlag == QCFlag.Accept) ? QCFlag.Reject : QCFlag.Accept;

            if (rxtx != DisplayedElectrode() || qcChan != DisplayedQCChan())
            {
                DeleteGroup(rxtx, qcChan, oldQcFlag); // don't hide, some old points might not be there
                return;
            }

            if ((oldQcFlag == QCFlag.Accept && !accept.Checked) || (oldQcFlag == QCFlag.Reject && !reject.Checked))
                DeleteGroup(rxtx, qcChan, oldQcFlag);
            else
                PlotElectrodeLocations(rxtx, qcChan, oldQcFlag, true);

            if ((newQCFlag == QCFlag.Accept && !accept.Checked) || (newQCFlag == QCFlag.Reject && !reject.Checked))
                DeleteGroup(rxtx, qcChan, newQCFlag);
            else
                PlotElectrodeLocations(rxtx, qcChan, newQCFlag, true);
        }

        private void planMap_FileTextChanged(object sender, System.EventArgs e)
        {
            if (isConstructing)
                return;

            string map = this.planMap.strFilePath();

            bool holdConstructing = this.isConstructing;
            try
            {
                this.isConstructing = true;
                if (!string.IsNullOrEmpty(map) && System.IO.File.Exists(map))
                {
                    LoadPlanMap();
                }
            }
            finally
            {
                this.isConstructing = holdConstructing;
            }
        }

        private void LoadPlanMap()
        {
            if (!string.IsNullOrEmpty(this.currentPlanMap))
            {
                CEMAP.UnLoad(this.currentPlanMap);
                this.currentPlanMap = string.Empty;
            }

            this.emap = CEMAP.Load(this.planMap.strFilePath());
            this.currentPlanMap = this.planMap.strFilePath();

            if (CSYS.iRunGX(_n("sclmap.gx")) != 0)
            {
                this.planMap.SetFilePath("");  // need to clear this old map if the new generated scaling map is an issue
                return;
            }

            if (MapIsNotInRange())
                return;

            if (this.emap.iGetWindowState() == 1) this.emap.SetWindowState(0);	// if minimized, show it so user can pick a point
            PlotElectrodeLocations(true);
            this.dataGridView1.Enabled = (this.emap != null);
        }

        private bool MapIsNotInRange()
        {
            CMAP map = null;
            try
            {
                map = this.emap.Lock();
                using (CMVIEW mapView = CMVIEW.Create(map, _n("*Data"), 0))
                {
                    double minX = 0.0, maxX = 0.0, minY = 0.0, maxY = 0.0;
                    mapView.Extent(1, 0, ref minX, ref minY, ref maxX, ref maxY);

                    if (minX > MaxX || maxX < MinX || minY > MaxY || maxY < MinY)
                    {
                        string message = _("The selected map's current data view does not overlap with the electrode locations. Select a different map.");
                        if (CSYS.iInteractive() == 1)
                        {
                            System.Windows.Forms.MessageBox.Show(message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }

                        this.ControlErrorProvider.SetError(this.planMap, message);
                        return true;
                    }
                    else
                        this.ControlErrorProvider.Clear();
                }
            }
            finally
            {
                if (map != null)
                    this.emap.UnLock();
            }

            return false;
        }

        private string GetGroupName(RXTX rxtx, QCChan qcChan, QCFlag qcFlagType)
        {
            return string.Format(_n("SYMB_{0}_{1}_{2}"), rxtx.ToString(), qcChan.ToString(), qcFlagType.ToString());
        }

        private void PlotElectrodeLocations(bool forceNew = false)
        {
            if (this.emap == null)
                return;

            CMAP map = null;
            try
            {
                map = this.emap.Lock();
                using (CMVIEW mapView = CMVIEW.Create(map, _n("*Data"), (int)2))
                {
                    if (forceNew)
                        DeleteAllElectrodeLocations(map, mapView);

                    PlotElectrodeLocations(map, mapView);
                }
            }
            finally
            {
                if (map != null)
                    this.emap.UnLock();
            }
        }

        private void DeleteAllElectrodeLocations()
        {
            if (this.emap == null)
                return;

            CMAP map = null;
            try
            {
                map = this.emap.Lock();
                using (CMVIEW mapView = CMVIEW.Create(map, _n("*Data"), (int)2))
                {
                    DeleteAllElectrodeLocations(map, mapView);
                }
            }
            finally
            {
                if (map != null)
                    this.emap.UnLock();
            }
        }

        private void DeleteAllElectrodeLocations(CMAP map, CMVIEW view)
        {
            DeleteGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Accept);
            DeleteGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Reject);
            DeleteGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Accept);
            DeleteGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Reject);

            DeleteGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Accept);
            DeleteGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Reject);
            DeleteGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Accept);
            DeleteGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Reject);
        }


        private void DeleteGroup(RXTX rxtx, QCChan qcChan, QCFlag qcFlag)
        {
            if (this.emap == null)
                return;

            CMAP map = null;
            try
            {
                map = this.emap.Lock();
                using (CMVIEW view = CMVIEW.Create(map, _n("*Data"), (int)2))
                {
                    string group = GetGroupName(rxtx, qcChan, qcFlag);
                    if (view.iExistGroup(group) == 1)
                        view.DeleteGroup(group);
                }
            }
            finally
            {
                if (map != null)
                    this.emap.UnLock();
            }
        }

        private void DeleteGroup(CMAP map, CMVIEW view, RXTX rxtx, QCChan qcChan, QCFlag qcFlag)
        {
            string group = GetGroupName(rxtx, qcChan, qcFlag);
            if (view.iExistGroup(group) == 1)
                view.DeleteGroup(group);
        }


        private RXTX DisplayedElectrode()
        {
            return (rxRadioButton.Checked == true) ? RXTX.RX : RXTX.TX;
        }

        private RXTX GetRXTXFromRow(int rowIndex)
        {
            DataGridViewTextBoxCell rxtx_tbCell = dataGridView1.Rows[rowIndex].Cells[RXTXColumn] as DataGridViewTextBoxCell;
            if (rxtx_tbCell.Value == null)
                return DisplayedElectrode();

            return (rxtx_tbCell.Value.ToString().Equals(RxText) == true) ? RXTX.RX : RXTX.TX;
        }
        private int GetElectrodeIndexFromRow(int rowIndex)
        {
            DataGridViewTextBoxCell index_tbCell = dataGridView1.Rows[rowIndex].Cells[IndexColumn] as DataGridViewTextBoxCell;
            if (index_tbCell.Value == null)
                return UndefinedElectrodeIndex;

            int index = UndefinedElectrodeIndex;
            if (!int.TryParse(index_tbCell.Value.ToString(), out index))
                return UndefinedElectrodeIndex;

            return index;
        }

        private QCChan DisplayedQCChan()
        {
            return (onTimeRadioButton.Checked == true) ? QCChan.OnTime : QCChan.OffTime;
        }

        private void PlotElectrodeLocations(CMAP map, CMVIEW view)
        {
            if (DisplayedElectrode() == RXTX.RX) // show RX, Hide TX
            {
                // Hide all TX
                HideGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Accept);
                HideGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Reject);
                HideGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Accept);
                HideGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Reject);

                // Show RX
                if (DisplayedQCChan() == QCChan.OnTime)
                {
                    // Hide RX OFFTime
                    HideGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Accept);
                    HideGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Reject);

                    if (accept.Checked) 
                        PlotElectrodeLocations(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Accept); 
                    else
                        HideGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Accept);

                    if (reject.Checked) 
                        PlotElectrodeLocations(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Reject);
                    else
                        HideGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Reject);
                }
                else
                {
                    // Hide RX ONTime
                    HideGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Accept);
                    HideGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Reject);

                    if (accept.Checked)
                        PlotElectrodeLocations(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Accept);
                    else
                        HideGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Accept);

                    if (reject.Checked)
                        PlotElectrodeLocations(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Reject);
                    else
                        HideGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Reject);
                }
            } 
            else
            {
                // Hide all RX
                HideGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Accept);
                HideGroup(map, view, RXTX.RX, QCChan.OnTime, QCFlag.Reject);
                HideGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Accept);
                HideGroup(map, view, RXTX.RX, QCChan.OffTime, QCFlag.Reject);

                // Show TX
                if (DisplayedQCChan() == QCChan.OnTime)
                {
                    // Hide TX OFFTime
                    HideGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Accept);
                    HideGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Reject);

                    if (accept.Checked)
                        PlotElectrodeLocations(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Accept);
                    else
                        HideGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Accept);

                    if (reject.Checked)
                        PlotElectrodeLocations(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Reject);
                    else
                        HideGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Reject);
                }
                else
                {
                    // Hide TX ONTime
                    HideGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Accept);
                    HideGroup(map, view, RXTX.TX, QCChan.OnTime, QCFlag.Reject);

                    if (accept.Checked)
                        PlotElectrodeLocations(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Accept);
                    else
                        HideGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Accept);

                    if (reject.Checked)
                        PlotElectrodeLocations(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Reject);
                    else
                        HideGroup(map, view, RXTX.TX, QCChan.OffTime, QCFlag.Reject);
                }
            }
        }

        private void HideGroup(CMAP map, CMVIEW view, RXTX rxtx, QCChan qcChan, QCFlag qcFlag)
        {
            string group = GetGroupName(rxtx, qcChan, qcFlag);
            if (view.iExistGroup(group) == 1)
            {
                view.MarkAllGroups(0); // make sure all not marked
                view.MarkGroup(group, 1);
                view.HideMarkedGroups(1); // it's ok if we get symbols that already hidden
            }
        }

        private void ShowGroup(CMAP map, CMVIEW view, RXTX rxtx, QCFlag qcFlag, QCChan qcChan)
        {
            string group = GetGroupName(rxtx, qcChan, qcFlag);
            if (view.iExistGroup(group) == 1)
            {
                view.MarkAllGroups(0); // make sure all not marked
                view.MarkGroup(group, 1);
                view.HideMarkedGroups(0); // it's ok if we get symbols that already visible
            } 
        }

        private void PlotElectrodeLocations(RXTX rxtx, QCChan qcChan, QCFlag qcFlag, bool forceNew = false)
        {
            if (this.emap == null)
                return;

            CMAP map = null;
            try
            {
                map = this.emap.Lock();
                using (CMVIEW view = CMVIEW.Create(map, _n("*Data"), (int)2))
                {
                    PlotElectrodeLocations(map, view, rxtx, qcChan, qcFlag, forceNew);
                }
            }
            finally
            {
                if (map != null)
                    this.emap.UnLock();
            }
        }

        private void PlotElectrodeLocations(CMAP map, CMVIEW view, RXTX rxtx, QCChan qcChan, QCFlag qcFlag, bool forceNew = false)
        {
            int count = GetCountQC(rxtx, qcChan, qcFlag);
            if (count == 0)
            {
                DeleteGroup(map, view, rxtx, qcChan, qcFlag);
                return;
            }

            string group = GetGroupName(rxtx, qcChan, qcFlag);
            if (view.iExistGroup(group) == 1 && !forceNew)
            {
                ShowGroup(map, view, rxtx, qcFlag, qcChan);
                return;
            }

            CVV xVV, yVV, maskVV;
            if (rxtx == RXTX.RX)
            {
                xVV = rxXVV;
                yVV = rxYVV;
                maskVV = (qcChan == QCChan.OffTime) ? rxOffTimeMaskVV : rxOnTimeMaskVV;
            }
            else
            {
                xVV = txXVV;
                yVV = txYVV;
                maskVV = (qcChan == QCChan.OffTime) ? txOffTimeMaskVV : txOnTimeMaskVV;
            }

            using (CVV copyXVV = CVV.Create(1, 0)) // don't use VVs in the UI, but copies
            using (CVV copyYVV = CVV.Create(1, 0))
            using (CVV copyMaskVV = CVV.Create(1, 0))
            {
                copyXVV.Copy(xVV);
                copyYVV.Copy(yVV);
                copyMaskVV.Copy(maskVV);

                view.StartGroup(group, (int)1); // "highlighted"

                switch (qcFlag)
                {
                    case QCFlag.Accept:
                        CVVU.DummyRange(copyMaskVV, (double)UnknownValue, (double)AcceptValue, 0, 1);
                        CVVU.RemoveDummy3(copyXVV, copyYVV, copyMaskVV);

                        view.SymbColor(Green);
                        view.FillColor(Green);
                        break;
                    case QCFlag.Reject:
                        CVVU.SearchReplace(copyMaskVV, -1e32, 10.0);
                        CVVU.DummyRange(copyMaskVV, 10.0, 10.0, 0, 1);
                        CVVU.RemoveDummy3(copyXVV, copyYVV, copyMaskVV);

                        view.SymbColor(Red);
                        view.FillColor(Red);
                        break;
                    default:
                        throw new Core.SwitchOnEnumerationNotImplemented(qcFlag);
                }

                int symbNumber = (rxtx == RXTX.RX) ? 3 : 7;
                view.SymbNumber(symbNumber);

                double symbSize = 3 * view.rScaleMM();
                view.SymbSize(symbSize);
                view.LineThick(0.5 * view.rScaleMM());

                int vvCount = copyXVV.iLength();

                if (vvCount != GetCountQC(rxtx, qcChan, qcFlag))
                    throw new ApplicationException(_n("Internal count out of sync"));

                view.Symbols(copyXVV, copyYVV);
            }
        }

        private void addMask_Click(object sender, System.EventArgs e)
        {
            AddNewRow();
            this.removeMask.Enabled = this.dataGridView1.Rows.Count > 0;
        }

        private int AddNewRow()
        {
            bool holdConstructing = this.isConstructing;
            try
            {
                this.isConstructing = true;                

                int newtRowIndex = this.dataGridView1.Rows.Add();
                DataGridViewButtonCell locate_btnCell = this.dataGridView1.Rows[newtRowIndex].Cells[LocateColumn] as DataGridViewButtonCell;
                locate_btnCell.Value = _("Locate");

                this.addMask.Enabled = this.dataGridView1.Rows.Count < MAX_ROWS;

                // The rest of the row is filled depending on various controls values, but not sure all have been constructed at this point
                // We just initialize, either't values are going to change (Electrodes) or filled when needed  (QC)

                SetRXTX(newtRowIndex, DisplayedElectrode());
                SetQCFlagToCell(newtRowIndex, OnTimeColumn, QCFlag.Unknown);
                SetQCFlagToCell(newtRowIndex, OffTimeColumn, QCFlag.Unknown);
                ReInitializeElectrodeLocationsOnIncompleteRow(newtRowIndex);

                return newtRowIndex;
            } finally {
                this.isConstructing = holdConstructing;
            }
        }

        private void accept_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isConstructing)
                return;

            PlotElectrodeLocations();
        }

        private void reject_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isConstructing)
                return;

            PlotElectrodeLocations();
        }

        private void removeMask_Click(object sender, System.EventArgs e)
        {
            if (this.dataGridView1.CurrentCell != null)
            {
                this.dataGridView1.Rows.RemoveAt(this.dataGridView1.CurrentCell.RowIndex);
            }
            else if (this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.Rows.RemoveAt(this.dataGridView1.Rows.Count - 1);
            }

            this.removeMask.Enabled = this.dataGridView1.Rows.Count > 0;
            this.addMask.Enabled = this.dataGridView1.Rows.Count < MAX_ROWS;
        }

        private void applyButton_Click(object sender, System.EventArgs e)
        {
            if (!ApplyChanges())
                return;

            QCChanges.Clear();
            this.applyButton.Enabled = false;
            dataGridView1.Rows.Clear();
            AddNewRow();
        }

        private void txRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isConstructing)
                return;

            PlotElectrodeLocations();
            EnableDisableSelections();

            ReInitializeElectrodeLocationsOnIncompleteRows();
        }

        private void ReInitializeElectrodeLocationsOnIncompleteRows()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                ReInitializeElectrodeLocationsOnIncompleteRow(i);
            }
        }

        private void ReInitializeElectrodeLocationsOnIncompleteRow(int rowIndex)
        {
            if (!isRowDefined(rowIndex))
            {
                RXTX rxtx = (txRadioButton.Checked == true) ? RXTX.TX : RXTX.RX;
                SetRXTX(rowIndex, rxtx);
                InitLocationComboBoxes(rowIndex, rxtx);
            }
        }


        private void onTimeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isConstructing)
                return;

            PlotElectrodeLocations();
            EnableDisableSelections();
        }

        private int GetElectrodeIndex(List<Core.Point2D> list, double x, double y)
        { 
            int idx = 0;
            foreach (Core.Point2D point in list)
            {
                if (point.X == x && point.Y == y)
                    return idx;
                else
                    idx++;
            }

            return UndefinedElectrodeIndex;
        }

        private int LocateElectrodeFromLists(int row, int column, double primaryValue)
        {
            int electrodeIndex = UndefinedElectrodeIndex;
            RXTX rxtx = GetRXTXFromRow(row);

            bool holdConstructing = this.isConstructing;
            try
            {
                this.isConstructing = true;

                List<Core.Point2D> electrodesList = (rxtx == RXTX.RX) ? rxList : txList;
                int secondaryColumn = (column == XColumn) ? YColumn : XColumn;

                DataGridViewComboBoxCell secondCell = dataGridView1.Rows[row].Cells[secondaryColumn] as DataGridViewComboBoxCell;
                double secondaryValue;
                if (secondCell.Value == null || !double.TryParse(secondCell.Value.ToString(), out secondaryValue))
                    return electrodeIndex;

                double rX = (column == XColumn) ? primaryValue : double.Parse(secondCell.Value.ToString());
                double rY = (column == YColumn) ? primaryValue : double.Parse(secondCell.Value.ToString());
                electrodeIndex = GetElectrodeIndex(electrodesList, rX, rY);
            } 
            finally
            {
                this.isConstructing = holdConstructing;
            }

            return electrodeIndex;
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Core.ExceptionMethods.DisplayMessageException(this.Handle, e.Exception.Message, this.Text, e.Exception);
        }


        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
                comboBox.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }
        }

        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            if (CurrentRow == -1)
                return;

            if (CurrentColumn != XColumn && CurrentColumn != YColumn)
                throw new ApplicationException(_n("Invalid column for combo box selected index changed event"));

            ComboBox combo = (sender as ComboBox);
            double primaryValue = double.Parse(combo.Text);

            if (CurrentElectrode != UndefinedElectrodeIndex)
            {
                if (CurrentColumn == XColumn && primaryValue == CurrentX) return;
                if (CurrentColumn == YColumn && primaryValue == CurrentY) return;
            }

            // We need to reset the other secondary combo box choices as they are out of date value wise
            if (CurrentColumn == XColumn)
            {                
                DataGridViewComboBoxCell y_cBoxCell = dataGridView1.Rows[CurrentRow].Cells[YColumn] as DataGridViewComboBoxCell;
                List<Core.Point2D> electrodesList = (CurrentRXTX == RXTX.RX) ? rxList : txList;

                bool holdConstructing = this.isConstructing;
                this.isConstructing = true;
                string heldValue = string.Empty;
                if (y_cBoxCell.Value != null)
                    heldValue = y_cBoxCell.Value.ToString();

                y_cBoxCell.Items.Clear();
                y_cBoxCell.Items.AddRange(SubListOfElectrodes(electrodesList, primaryValue, true)); // add new values

                if (!string.IsNullOrEmpty(heldValue) && y_cBoxCell.Items.Contains(heldValue))
                    y_cBoxCell.Value = heldValue;
                else
                    y_cBoxCell.Value = y_cBoxCell.Items[0];

                this.isConstructing = holdConstructing;
            }

            int electrodeIndex = LocateElectrodeFromLists(CurrentRow, CurrentColumn, primaryValue);
            if (electrodeIndex == UndefinedElectrodeIndex || electrodeIndex == CurrentElectrode)
                return;

            if (CurrentElectrode != UndefinedElectrodeIndex && !areOtherRowsWithTheSameElectrode(CurrentRow, CurrentElectrode, CurrentRXTX))
                RemoveChange(CurrentRXTX, CurrentElectrode);

            CurrentElectrode = electrodeIndex;

            Core.Point2D point = (CurrentRXTX == RXTX.RX) ? rxList[CurrentElectrode] : txList[CurrentElectrode];
            CurrentX = point.X;
            CurrentY = point.Y;

            QCFlag onTimeQC = GetDisplayedQCFlagValue(CurrentElectrode, CurrentRXTX, QCChan.OnTime);
            QCFlag offTimeQC = GetDisplayedQCFlagValue(CurrentElectrode, CurrentRXTX, QCChan.OffTime);

            SetGridQCInfo(CurrentRow, CurrentElectrode, onTimeQC, offTimeQC);
            AddOrModifyChange(CurrentElectrode, CurrentRXTX, CurrentX, CurrentY, onTimeQC, offTimeQC);
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            CurrentRow = e.RowIndex;
            CurrentColumn = e.ColumnIndex;
            CurrentElectrode = GetElectrodeIndexFromRow(e.RowIndex);
            CurrentRXTX = GetRXTXFromRow(e.RowIndex);

            if (CurrentElectrode != UndefinedElectrodeIndex)
            {
                Core.Point2D point = (CurrentRXTX == RXTX.RX) ? rxList[CurrentElectrode] : txList[CurrentElectrode];
                CurrentX = point.X;
                CurrentY = point.Y;
            }
            else
            {
                CurrentX = Core.Data.DoubleDummy;
                CurrentY = Core.Data.DoubleDummy;
            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            CurrentRow = -1;
            CurrentColumn = -1;
            CurrentElectrode = UndefinedElectrodeIndex;
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            if (!retainSymbols.Checked)
            {
                DeleteAllElectrodeLocations();
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == OnTimeColumn || e.ColumnIndex == OffTimeColumn)
            {
                DataGridViewCheckBoxCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;

                QCFlag toggleValue = ToggleQCValue(cell);
                dataGridView1.EndEdit();

                // if a QC change is accepted, apply everywhere it is needed (only previous QC is True/False)
                if (dataGridView1.Rows.Count > 1 && toggleValue != QCFlag.Unknown)
                {
                    RXTX rxtx = GetRXTXFromRow(e.RowIndex);
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Check if electrode already in table
                        if (i != e.RowIndex && GetRXTXFromRow(i) == rxtx && GetElectrodeIndexFromRow(i) == CurrentElectrode)
                        {
                            SetQCFlagToCell(i, e.ColumnIndex, toggleValue);
                        }
                    }
                }
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == OnTimeColumn || e.ColumnIndex == OffTimeColumn)
            {
                DataGridViewCheckBoxCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                if (cell.ReadOnly)
                    cell.ToolTipText = AcceptRejectToolTipTextUndefined;
                else
                    cell.ToolTipText = AcceptRejectToolTipText;
            }
        }

        #region GDB Changes Dictionary Management

        private bool ChangeExists(int electrodeIndex, RXTX rxtx)
        {
            int foundKey = -1;
            foreach (KeyValuePair<int, QCChange> pair in QCChanges)
            {
                if (pair.Value.isElectrode(electrodeIndex, rxtx))
                {
                    foundKey = pair.Key;
                }
            }

            return foundKey != -1;
        }

        private QCChange? GetChange(int electrodeIndex, RXTX rxtx)
        {
            foreach (KeyValuePair<int, QCChange> pair in QCChanges)
            {
                if (pair.Value.isElectrode(electrodeIndex, rxtx))
                    return pair.Value;
            }

            return null;
        }

        private void AddOrModifyChange(int electrodeIndex, RXTX rxtx, double x, double y, QCFlag onTimeFlag, QCFlag offTimeFlag)
        {
            int keyToModify = -1;
            foreach (KeyValuePair<int, QCChange> pair in QCChanges)
            {
                if (pair.Value.isElectrode(electrodeIndex, rxtx))
                {
                    keyToModify = pair.Key;
                }
            }

            if (keyToModify != -1)
            {
                QCChange change = QCChanges[keyToModify];
                QCChanges[keyToModify] = new QCChange(change, onTimeFlag, offTimeFlag);
            }
            else
            {
                QCChanges.Add(ChangeKey++, new QCChange(electrodeIndex, rxtx, x, y, onTimeFlag, offTimeFlag));
            }

            this.applyButton.Enabled = (QCChanges.Count > 0);
        }

        private void RemoveChange(RXTX rxtx, int electrodeIndex)
        {
            int keyToRemove = -1;
            foreach (KeyValuePair<int, QCChange> pair in QCChanges)
            {
                if (pair.Value.isElectrode(electrodeIndex, rxtx))
                {
                    keyToRemove = pair.Key;
                }
            }

            if (keyToRemove == -1)
            {
                throw new ApplicationException(_n("Trying to remove change but could not ID the change from the electrode index"));
            }

            QCChange change = QCChanges[keyToRemove];

            bool onTimeDirty = change.OnTimeQCFlagOriginal != change.OnTimeQCFlagNew;
            bool offTimeDirty = change.OffTimeQCFlagOriginal != change.OffTimeQCFlagNew;

            // Restore GUI controls
            if (onTimeDirty || offTimeDirty)
            {
                if (onTimeDirty)
                {
                    CVV onVV = (change.Rxtx == RXTX.RX) ? rxOnTimeMaskVV : txOnTimeMaskVV;
                    int qcFlagValue = GetQCFlagChannelValue(change.OnTimeQCFlagOriginal);
                    onVV.SetInt(change.ElectrodeIndex, qcFlagValue);

                    RefreshCountQC(change.Rxtx, QCChan.OnTime);
                    EnableDisableSelections();

                    UpdatePlotWithQCChanges(change.Rxtx, QCChan.OnTime, change.OnTimeQCFlagOriginal);
                }
                if (offTimeDirty)
                {
                    CVV offVV = (change.Rxtx == RXTX.RX) ? rxOffTimeMaskVV : txOffTimeMaskVV;
                    int qcFlagValue = GetQCFlagChannelValue(change.OffTimeQCFlagOriginal);
                    offVV.SetInt(change.ElectrodeIndex, qcFlagValue);

                    RefreshCountQC(change.Rxtx, QCChan.OffTime);
                    EnableDisableSelections();

                    UpdatePlotWithQCChanges(change.Rxtx, QCChan.OffTime, change.OffTimeQCFlagOriginal);
                }
            } 

            QCChanges.Remove(keyToRemove);

            this.applyButton.Enabled = (QCChanges.Count > 0);
        }

        private bool areChangesRegistered()
        {
            foreach (KeyValuePair<int, QCChange> pair in QCChanges)
            {
                if (pair.Value.isChanged())
                    return true;
            }

            return false;
        }

        private bool GetChanges(RXTX rxtx, QCFlag qcFlag, CVV xVVo, CVV yVVo, CVV offVVo, CVV onVVo)
        {
            int length = QCChanges.Count;

            xVVo.SetLen(length);
            yVVo.SetLen(length);
            onVVo.SetLen(length);
            offVVo.SetLen(length);

            List<Core.Point2D> electrodesList = (rxtx == RXTX.RX) ? rxList : txList;
            CVV onVV = (rxtx == RXTX.RX) ? rxOnTimeMaskVV : txOnTimeMaskVV;
            CVV offVV = (rxtx == RXTX.RX) ? rxOffTimeMaskVV : txOffTimeMaskVV;

            length = 0;
            foreach (KeyValuePair<int, QCChange> pair in QCChanges)
            {
                if (pair.Value.Rxtx == rxtx)
                {
                    if (pair.Value.isChanged())
                    {
                        if ((pair.Value.OffTimeQCFlagNew != pair.Value.OffTimeQCFlagOriginal && pair.Value.OffTimeQCFlagNew == qcFlag)
                            || (pair.Value.OnTimeQCFlagNew != pair.Value.OnTimeQCFlagOriginal && pair.Value.OnTimeQCFlagNew == qcFlag))
                        {
                            xVVo.SetReal(length, electrodesList[pair.Value.ElectrodeIndex].X);
                            yVVo.SetReal(length, electrodesList[pair.Value.ElectrodeIndex].Y);
                            onVVo.SetInt(length, onVV.iGetInt(pair.Value.ElectrodeIndex));
                            offVVo.SetInt(length, offVV.iGetInt(pair.Value.ElectrodeIndex));

                            length++;
                        }
                    }
                }
            }

            xVVo.SetLen(length);
            yVVo.SetLen(length);
            onVVo.SetLen(length);
            offVVo.SetLen(length);

            return (length > 0);
        }

        #endregion

        private bool ApplyChanges()
        {
            if (!areChangesRegistered())
            {
                string message = _("There have been no changes made that need to be applied");
                if (CSYS.iInteractive() == 1 && !haveAppliedChanges)
                {
                    System.Windows.Forms.MessageBox.Show(message);
                }
                else
                {
                    CSYS.Exit();
                }
               
                return false;
            }


            using (CVV xVV = CVV.Create(1, 0))
            using (CVV yVV = CVV.Create(1, 0))
            using (CVV offVV = CVV.Create(0, 0))
            using (CVV onVV = CVV.Create(0, 0))
            using (CIP cip = CIP.Create())
            {
                if (GetChanges(RXTX.RX, QCFlag.Accept, xVV, yVV, offVV, onVV))
                {
                    cip.SetElectrodeMaskValues(db, "", (int)RXTX.RX, xVV, yVV, offVV, onVV);
                }

                if (GetChanges(RXTX.TX, QCFlag.Accept, xVV, yVV, offVV, onVV))
                {
                    cip.SetElectrodeMaskValues(db, "", (int)RXTX.TX, xVV, yVV, offVV, onVV);
                }

                if (GetChanges(RXTX.RX, QCFlag.Reject, xVV, yVV, offVV, onVV))
                {
                    cip.SetElectrodeMaskValues(db, "", (int)RXTX.RX, xVV, yVV, offVV, onVV);
                }

                if (GetChanges(RXTX.TX, QCFlag.Reject, xVV, yVV, offVV, onVV))
                {
                    cip.SetElectrodeMaskValues(db, "", (int)RXTX.TX, xVV, yVV, offVV, onVV);
                }
            }

            haveAppliedChanges = true;
            return true;
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if(this.rxXVV != null) this.rxXVV.Dispose();
                if(this.rxYVV != null) this.rxYVV.Dispose();
                if(this.txXVV != null) this.txXVV.Dispose();
                if(this.txYVV != null) this.txYVV.Dispose();
                if(this.rxOnTimeMaskVV != null) this.rxOnTimeMaskVV.Dispose();
                if(this.rxOffTimeMaskVV != null) this.rxOffTimeMaskVV.Dispose();
                if(this.txOnTimeMaskVV != null) this.txOnTimeMaskVV.Dispose();
                if(this.txOffTimeMaskVV != null) this.txOffTimeMaskVV.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElectrodeQC));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter6 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.txRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
            this.onTimeRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
            this.accept = new Ixritra.GX.Controls.CheckBoxControl();
            this.reject = new Ixritra.GX.Controls.CheckBoxControl();
            this.retainSymbols = new Ixritra.GX.Controls.CheckBoxControl();
            this.planMap = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.applyButton = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.displayedElectrodesGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.rxRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
            this.qcChannelGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.offTimeRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
            this.qcChoiceGroupBoxControl = new Ixritra.GX.Controls.GroupBoxControl();
            this.displayGroupBoxControl = new Ixritra.GX.Controls.GroupBoxControl();
            this.addMask = new System.Windows.Forms.Button();
            this.removeMask = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.Locate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.electrodeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OnTime = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OffTime = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelButtons.SuspendLayout();
            this.displayedElectrodesGroupBox.SuspendLayout();
            this.qcChannelGroupBox.SuspendLayout();
            this.qcChoiceGroupBoxControl.SuspendLayout();
            this.displayGroupBoxControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txRadioButton
            // 
            resources.ApplyResources(this.txRadioButton, "txRadioButton");
            this.txRadioButton.Checked = true;
            this.txRadioButton.EnumValue = 0;
            this.txRadioButton.ErrorProviderBuddy = null;
            this.txRadioButton.INIComponent = null;
            this.txRadioButton.Name = "txRadioButton";
            this.txRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.txRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.txRadioButton.CheckedChanged += new System.EventHandler(this.txRadioButton_CheckedChanged);
            // 
            // onTimeRadioButton
            // 
            resources.ApplyResources(this.onTimeRadioButton, "onTimeRadioButton");
            this.onTimeRadioButton.Checked = true;
            this.onTimeRadioButton.EnumValue = 0;
            this.onTimeRadioButton.ErrorProviderBuddy = null;
            this.onTimeRadioButton.INIComponent = null;
            this.onTimeRadioButton.Name = "onTimeRadioButton";
            this.onTimeRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.onTimeRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.onTimeRadioButton.CheckedChanged += new System.EventHandler(this.onTimeRadioButton_CheckedChanged);
            // 
            // accept
            // 
            resources.ApplyResources(this.accept, "accept");
            this.accept.Checked = true;
            this.accept.CheckState = System.Windows.Forms.CheckState.Checked;
            this.accept.ErrorProviderBuddy = null;
            this.accept.INIComponent = null;
            this.accept.Name = "accept";
            this.accept.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.accept.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.accept.CheckedChanged += new System.EventHandler(this.accept_CheckedChanged);
            // 
            // reject
            // 
            resources.ApplyResources(this.reject, "reject");
            this.reject.Checked = true;
            this.reject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reject.ErrorProviderBuddy = null;
            this.reject.INIComponent = null;
            this.reject.Name = "reject";
            this.reject.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reject.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.reject.CheckedChanged += new System.EventHandler(this.reject_CheckedChanged);
            // 
            // retainSymbols
            // 
            resources.ApplyResources(this.retainSymbols, "retainSymbols");
            this.retainSymbols.ErrorProviderBuddy = null;
            this.retainSymbols.INIComponent = null;
            this.retainSymbols.Name = "retainSymbols";
            this.retainSymbols.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.retainSymbols.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // planMap
            // 
            resources.ApplyResources(this.planMap, "planMap");
            this.planMap.BrowseListItems = null;
            this.planMap.ErrorProviderBuddy = null;
            this.planMap.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MUST_EXIST;
            this.planMap.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Map};
            this.planMap.INIComponent = null;
            this.planMap.MultipleFiles = true;
            this.planMap.Name = "planMap";
            this.planMap.RequiredFileExtension = "";
            this.planMap.FileTextChanged += new System.EventHandler(this.planMap_FileTextChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.applyButton);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // applyButton
            // 
            this.applyButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.applyButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.applyButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.planMap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IP_ELECTRODE_QC";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.txRadioButton;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "RXTX";
            intParameter2.BuddyControl = this.onTimeRadioButton;
            intParameter2.DefaultValue = 1;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "ONOFF";
            intParameter3.BuddyControl = this.accept;
            intParameter3.DefaultValue = 1;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "ACCEPT";
            intParameter4.BuddyControl = null;
            intParameter4.DefaultValue = 1;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "FLAG";
            intParameter5.BuddyControl = this.reject;
            intParameter5.DefaultValue = 1;
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "REJECT";
            intParameter6.BuddyControl = this.retainSymbols;
            intParameter6.DefaultValue = 0;
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "RETAIN_SYMBOLS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4,
        intParameter5,
        intParameter6};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.planMap;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "MAP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // displayedElectrodesGroupBox
            // 
            this.displayedElectrodesGroupBox.Controls.Add(this.rxRadioButton);
            this.displayedElectrodesGroupBox.Controls.Add(this.txRadioButton);
            resources.ApplyResources(this.displayedElectrodesGroupBox, "displayedElectrodesGroupBox");
            this.displayedElectrodesGroupBox.Name = "displayedElectrodesGroupBox";
            this.displayedElectrodesGroupBox.TabStop = false;
            // 
            // rxRadioButton
            // 
            resources.ApplyResources(this.rxRadioButton, "rxRadioButton");
            this.rxRadioButton.EnumValue = 1;
            this.rxRadioButton.ErrorProviderBuddy = null;
            this.rxRadioButton.INIComponent = null;
            this.rxRadioButton.Name = "rxRadioButton";
            this.rxRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.rxRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // qcChannelGroupBox
            // 
            this.qcChannelGroupBox.Controls.Add(this.offTimeRadioButton);
            this.qcChannelGroupBox.Controls.Add(this.onTimeRadioButton);
            resources.ApplyResources(this.qcChannelGroupBox, "qcChannelGroupBox");
            this.qcChannelGroupBox.Name = "qcChannelGroupBox";
            this.qcChannelGroupBox.TabStop = false;
            // 
            // offTimeRadioButton
            // 
            resources.ApplyResources(this.offTimeRadioButton, "offTimeRadioButton");
            this.offTimeRadioButton.EnumValue = 1;
            this.offTimeRadioButton.ErrorProviderBuddy = null;
            this.offTimeRadioButton.INIComponent = null;
            this.offTimeRadioButton.Name = "offTimeRadioButton";
            this.offTimeRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.offTimeRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // qcChoiceGroupBoxControl
            // 
            this.qcChoiceGroupBoxControl.Controls.Add(this.accept);
            this.qcChoiceGroupBoxControl.Controls.Add(this.reject);
            resources.ApplyResources(this.qcChoiceGroupBoxControl, "qcChoiceGroupBoxControl");
            this.qcChoiceGroupBoxControl.Name = "qcChoiceGroupBoxControl";
            this.qcChoiceGroupBoxControl.TabStop = false;
            // 
            // displayGroupBoxControl
            // 
            resources.ApplyResources(this.displayGroupBoxControl, "displayGroupBoxControl");
            this.displayGroupBoxControl.Controls.Add(this.displayedElectrodesGroupBox);
            this.displayGroupBoxControl.Controls.Add(this.qcChoiceGroupBoxControl);
            this.displayGroupBoxControl.Controls.Add(this.qcChannelGroupBox);
            this.displayGroupBoxControl.Name = "displayGroupBoxControl";
            this.displayGroupBoxControl.SeparatorLook = true;
            this.displayGroupBoxControl.TabStop = false;
            // 
            // addMask
            // 
            resources.ApplyResources(this.addMask, "addMask");
            this.addMask.Image = global::Ixritra.GX.Properties.Resources.commonAddLarge;
            this.addMask.Name = "addMask";
            this.addMask.UseVisualStyleBackColor = true;
            this.addMask.Click += new System.EventHandler(this.addMask_Click);
            // 
            // removeMask
            // 
            resources.ApplyResources(this.removeMask, "removeMask");
            this.removeMask.Image = global::Ixritra.GX.Properties.Resources._3D_delete;
            this.removeMask.Name = "removeMask";
            this.removeMask.UseVisualStyleBackColor = true;
            this.removeMask.Click += new System.EventHandler(this.removeMask_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Locate,
            this.electrodeType,
            this.X,
            this.Y,
            this.OnTime,
            this.OffTime,
            this.Index});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Locate
            // 
            resources.ApplyResources(this.Locate, "Locate");
            this.Locate.Name = "Locate";
            this.Locate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Locate.Text = "Locate";
            // 
            // electrodeType
            // 
            resources.ApplyResources(this.electrodeType, "electrodeType");
            this.electrodeType.Name = "electrodeType";
            this.electrodeType.ReadOnly = true;
            this.electrodeType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.electrodeType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // X
            // 
            resources.ApplyResources(this.X, "X");
            this.X.MaxDropDownItems = 12;
            this.X.Name = "X";
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Y
            // 
            resources.ApplyResources(this.Y, "Y");
            this.Y.MaxDropDownItems = 12;
            this.Y.Name = "Y";
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // OnTime
            // 
            this.OnTime.FalseValue = "1";
            resources.ApplyResources(this.OnTime, "OnTime");
            this.OnTime.IndeterminateValue = "2";
            this.OnTime.Name = "OnTime";
            this.OnTime.ReadOnly = true;
            this.OnTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OnTime.TrueValue = "0";
            // 
            // OffTime
            // 
            this.OffTime.FalseValue = "1";
            resources.ApplyResources(this.OffTime, "OffTime");
            this.OffTime.IndeterminateValue = "2";
            this.OffTime.Name = "OffTime";
            this.OffTime.ReadOnly = true;
            this.OffTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OffTime.TrueValue = "0";
            // 
            // Index
            // 
            this.Index.Name = "Index";
            resources.ApplyResources(this.Index, "Index");
            // 
            // ElectrodeQC
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.removeMask);
            this.Controls.Add(this.addMask);
            this.Controls.Add(this.retainSymbols);
            this.Controls.Add(this.displayGroupBoxControl);
            this.Controls.Add(this.planMap);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_ip_electrodeQC";
            this.Name = "ElectrodeQC";
            this.m_panelButtons.ResumeLayout(false);
            this.displayedElectrodesGroupBox.ResumeLayout(false);
            this.displayedElectrodesGroupBox.PerformLayout();
            this.qcChannelGroupBox.ResumeLayout(false);
            this.qcChannelGroupBox.PerformLayout();
            this.qcChoiceGroupBoxControl.ResumeLayout(false);
            this.qcChoiceGroupBoxControl.PerformLayout();
            this.displayGroupBoxControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl planMap;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.GroupBoxControl displayedElectrodesGroupBox;
        private Ixritra.GX.Controls.CheckBoxControl reject;
        private Ixritra.GX.Controls.CheckBoxControl accept;
        private Ixritra.GX.Controls.ButtonControl applyButton;
        private Ixritra.GX.Controls.GroupBoxControl displayGroupBoxControl;
        private Ixritra.GX.Controls.RadioButtonControl rxRadioButton;
        private Ixritra.GX.Controls.RadioButtonControl txRadioButton;
        private Ixritra.GX.Controls.GroupBoxControl qcChoiceGroupBoxControl;
        private Ixritra.GX.Controls.GroupBoxControl qcChannelGroupBox;
        private Ixritra.GX.Controls.RadioButtonControl offTimeRadioButton;
        private Ixritra.GX.Controls.RadioButtonControl onTimeRadioButton;
        private Ixritra.GX.Controls.CheckBoxControl retainSymbols;
        private System.Windows.Forms.Button removeMask;
        private System.Windows.Forms.Button addMask;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewButtonColumn Locate;
        private System.Windows.Forms.DataGridViewTextBoxColumn electrodeType;
        private System.Windows.Forms.DataGridViewComboBoxColumn X;
        private System.Windows.Forms.DataGridViewComboBoxColumn Y;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OnTime;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OffTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.Label label1;
    }
}
