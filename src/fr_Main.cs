/*
 * The program's main window, built around one open patient whose medical card is edited in
 * tb_FicheMed and saved to the database. Both patient seekers end in SetFrameOnPatientSelection.
 * It fills the status bar, enables the patient menus, loads the card text and then calls
 * CheckMeeting, FillWithPrescription and RefreshPics in that order. CheckMeeting reloads the
 * patient and its time card and refreshes the appointment, debt, missed-meeting and photo-count
 * indicators. It runs on load, on enter and after several dialogs. vIsSaved and vIsLoading track
 * whether the card has unsaved edits, and the photo panel is parked at 9999,9999 whenever photos
 * are not on display. The other handlers open modal add, modify and delete dialogs for patients,
 * doctors, mutuelles, reputations, drugs and drug types.
 */
namespace PhoenixCards.GUI
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using global::Utils.DataBase;
    using global::Utils.Logs;
    using PhoenixDLL.Class;
    using PhoenixDLL.Class.Exceptions;
    using PhoenixDLL.Class.Managers;

    #endregion

    public partial class fr_Main : Form
    {
        private const string vFrameTxr = "Phoenix - Pata";

        /// <summary>
        /// Starts true. Event_TextChanged and MenuClick_Previous clear it, and SaveCards sets it
        /// again only after UpdateCards succeeds. Event_FormClosing and the Saved property read it.
        /// </summary>
        private bool vIsSaved = true;

        /// <summary>
        /// Null until a patient is chosen. CheckMeeting replaces it with a freshly created manager
        /// for the same id. After a deletion its IDPatient is -1, and the guards across the form
        /// test for that value.
        /// </summary>
        private PatientManager vPatientManager;

        /// <summary>
        /// Rebuilt by every CheckMeeting call that has a patient, and null before the first one.
        /// The today, debt and missed-meeting handlers take the patient from here.
        /// </summary>
        private PhoenixCards.Class.TimeCardManager vTimeCardManager;

        /// <summary>
        /// Shared by the card update and every photo query. It is built once in the field
        /// initializer, so it keeps the database path the options held when the form was created.
        /// FillWithPrescription reads the path again on each call.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);

        /// <summary>
        /// The options object whose OptionChanged event the constructor subscribes to.
        /// </summary>
        private Options opt = Options.GetInstance();

        /// <summary>
        /// Exposed through the MeetingSet property and passed on to fr_Today.
        /// </summary>
        private MeetingSet vMeetingSet;

        /// <summary>
        /// The order matters. The designer controls must exist before anything below touches them,
        /// and vTabPage must hold every page before SetTabs clears the TabControl.
        /// </summary>
        public fr_Main()
        {
            this.InitializeComponent();

            // Applies the configured icon size to the toolbar and its two separators.
            this.SetToolStrips();

            // Once subscribed, any options change re-runs SetTabs and SetToolStrips on this form.
            this.opt.OptionChanged += this.Event_OptionChanged;

            // Tabs
            foreach ( var _tabPage in this.tc_General.TabPages )
            {
                // Keeps the designer pages in their designer order: medical card, prescriptions,
                // photos. The position in this list is the index SetTabs checks in TabsVisible,
                // and a page removed from the TabControl can still be added back.
                this.vTabPage.Add( ( TabPage )_tabPage );
            }

            this.SetTabs();

            // Toolstrip
            this.tsMenu_Modification.Enabled = false;
            // These stay disabled until SetFrameOnPatientSelection enables them. The
            // add-prescription button guards against a missing patient as well.
            this.tsMenu_Supprimer.Enabled = false;
            this.btn_AddPrescription.Enabled = false;
            // The toolbar and the check mark on the context menu item start from the same saved
            // flag. MenuClick_SeekCancel keeps the two in step and saves the flag again.
            this.ts_Menu.Visible = Options.Instance.PataMenu.SeekCancelVisible;
            this.tsMenu_SeekCancel.Checked = Options.Instance.PataMenu.SeekCancelVisible;
            this.tsMenu_Options.Visible = Options.Instance.OptionsMenuVisible;
            // Clears the designer's placeholder texts. CheckMeeting fills these labels once a
            // patient is loaded.
            this.tssl_HasRdv.BackColor = SystemColors.Control;
            this.tssl_HasRdv.Text = "";
            this.tssl_Debt.Text = "";
            this.tssddb_MissedMeeting.Visible = false;

            // Picture
            this.tlp_GeneralPics.Dock = DockStyle.None;
            // Parks the photo panel far outside the visible area, so the wait label can fill the
            // tab instead. CheckMeeting treats an X of 9999 as "photos not shown" and skips its
            // photo-count check.
            this.tlp_GeneralPics.Location = new System.Drawing.Point(9999, 9999);
            this.lbl_WaitMessage.Location = new System.Drawing.Point(0, 0);
            this.lbl_WaitMessage.Dock = DockStyle.Fill;
            this.lbl_WaitMessage.Text = "Séléctionnez un patient!";
        }

        #region Event

        private void MenuClick_ManageToday( object sender, EventArgs e )
        {
            // The time card only exists after CheckMeeting has run with a patient loaded, so
            // without a patient the click does nothing.
            if (this.vTimeCardManager != null)
            {
                fr_Today frm = new fr_Today();
                frm.TimeCardManager = this.vTimeCardManager;
                frm.MeetingSet = this.vMeetingSet;
                frm.ShowDialog();
                
                // The dialog may change today's appointments or the debt, so the status indicators
                // are recomputed afterwards.
                this.CheckMeeting();
            }
        }

        private void MenuClick_SeekPatient(object sender, EventArgs e)
        {
            DialogResult _Result;
            // The prompt appears whenever a patient is open, whether or not vIsSaved is false.
            // Cancel aborts the search, Yes saves first, and No goes on and drops unsaved edits
            // once the next patient loads.
            if (this.vPatientManager != null && this.vPatientManager.IDPatient > 0)
            {
                _Result = MessageBox.Show("Faire une recherche fermera la fiche de " + this.vPatientManager.ToString() + ".Voulez-vous sauvez avant de faire la recherche?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (_Result == DialogResult.Cancel)
                {
                    return;
                }

                if (_Result == DialogResult.Yes)
                {
                    this.SaveCards();
                }
            }

            PhoenixDLL.GUI.Seekers.fr_PatientSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            DialogResult _DialogResult = _Seeker.ShowDialog();
            // A patient is loaded only when the dialog returns OK with a positive id. Any other
            // outcome leaves the current card untouched.
            if (_DialogResult == DialogResult.OK && _Seeker.SelectedItem.IDPatient > 0)
            {
                this.SetFrameOnPatientSelection(_Seeker.SelectedItem, _Seeker.CardsInfo);
            }
        }

        private void MenuClick_DeepSeek( object sender, EventArgs e )
        {
            DialogResult _Result;
            // Works like MenuClick_SeekPatient, but uses the deep seeker dialog. Both dialogs
            // expose SelectedItem and CardsInfo, which SetFrameOnPatientSelection consumes.
            if ( this.vPatientManager != null && this.vPatientManager.IDPatient > 0 )
            {
                _Result = MessageBox.Show( "Faire une recherche fermera la fiche de " + this.vPatientManager.ToString() + ".Voulez-vous sauvez avant de faire la recherche?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );

                if ( _Result == DialogResult.Cancel )
                {
                    return;
                }

                if ( _Result == DialogResult.Yes )
                {
                    this.SaveCards();
                }
            }

            PhoenixDLL.GUI.fr_DeepPatientSeeker _Seeker = new PhoenixDLL.GUI.fr_DeepPatientSeeker();
            var _DialogResult = _Seeker.ShowDialog();
            if ( _DialogResult == DialogResult.OK && _Seeker.SelectedItem.IDPatient > 0 )
            {
                this.SetFrameOnPatientSelection( _Seeker.SelectedItem, _Seeker.CardsInfo );
            }
        }

        private void MenuClick_Options( object sender, EventArgs e )
        {
            var _frm = new PhoenixDLL.GUI.fr_Options();
            _frm.ShowDialog();
        }

        private void MenuClick_Previous( object sender, EventArgs e )
        {
            DialogResult _Result = MessageBox.Show( "Voulez-vous revenir à la version précédente des fiches médicales? Si vous cliquez sur oui toutes les modifications seront perdues!", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

            if (_Result != DialogResult.Yes)
            {
                return;
            }

            // Slot 5 holds the card text captured in SetFrameOnPatientSelection. Assigning it
            // raises TextChanged like any other edit.
            this.tb_FicheMed.Text = this.vPreviousState[5];

            // The restored text is written to the database at once. vIsSaved still ends false, so
            // closing the form asks about saving again.
            this.UpdateCards();
            this.vIsSaved = false;
        }

        private void MenuClick_Quit( object sender, EventArgs e )
        {
            Close();
        }

        private void MenuClick_SaveNQuit_Click(object sender, EventArgs e)
        {
            // Closing raises Event_FormClosing. It prompts only if vIsSaved is still false, which
            // happens when this save failed.
            this.SaveCards();

            Close();
        }

        private void MenuClick_PatMod( object sender, EventArgs e )
        {
            // The label text "Session fermée" is the marker for "no patient open". The && stops
            // evaluation before vPatientManager is read when the label holds that marker.
            if ( this.tssl_Name.Text != "Session fermée" && this.vPatientManager.IDPatient > 0)
            {
                var _frm = new PhoenixDLL.GUI.Managers.fr_PatientManager();
                _frm.Size = new System.Drawing.Size(_frm.Size.Width, 600);
                // The dialog edits the same manager object the form holds, so the label below is
                // rebuilt from any name change made there.
                _frm.Manager = this.vPatientManager;
                _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                _frm.Text = "Gestion de patient...";
                _frm.ShowDialog();
                this.tssl_Name.Text = _frm.Manager.ToString();
            }
        }

        private void MenuClick_DelPatient( object sender, EventArgs e )
        {
            try
            {
                if ( this.tssl_Name.Text == "Session fermée" || this.vPatientManager.IDPatient <= 0 )
                {
                    return;
                }

                DialogResult _Result = MessageBox.Show( "Voulez-vous réellement supprimer " + this.tssl_Name.Text + "?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

                // A separate manager carrying only the id performs the delete. It is built
                // whatever the answer, but Delete runs only on Yes.
                PatientManager _PatientManager = new PatientManager();
                _PatientManager.IDPatient = this.vPatientManager.IDPatient;

                if ( _Result == DialogResult.Yes )
                {
                    _PatientManager.Delete();

                    // The open patient's id becomes -1, so saving, photos and prescriptions no
                    // longer target the deleted record. The label text is what the status-name
                    // click and the modify menu use to tell that no patient is open.
                    this.vPatientManager.IDPatient = -1;
                    this.tssl_Name.Text = "Session fermée";
                    this.tsMenu_Supprimer.Enabled = false;
                    this.tsMenu_Modification.Enabled = false;
                }
            }
            catch ( Exception _Ex )
            {
                // Any exception raised in the block, from the delete or from reading the open
                // patient, is logged and reported without closing the form.
                Log.Instance.Write(_Ex.Message, this, LogType.Error);
                MessageBox.Show("Impossible de supprimer le patient.\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void MenuClick_Save( object sender, EventArgs e )
        {
            this.SaveCards();
        }

        private void MenuClick_APropos( object sender, EventArgs e )
        {
            fr_About _frm = new fr_About();
            _frm.ShowDialog();
        }

        private void MenuClick_DeletePrescription( object sender, EventArgs e )
        {
            if ( this.dgv_Prescription.SelectedRows.Count <= 0 )
            {
                return;
            }

            // The id comes from the id_Prescription column. FillWithPrescription hides that column
            // but keeps it in the bound table, so the value is still there.
            int _ID = ( int )this.dgv_Prescription.SelectedRows[ 0 ].Cells[ "id_Prescription" ].Value;
            var _Prescription = PhoenixDLL.Class.Managers.PrescriptionManager.Create( _ID );
            var _frm = new PhoenixDLL.GUI.Managers.fr_PrescriptionManager();
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            _frm.Manager = _Prescription;
            _frm.Size = new System.Drawing.Size( _frm.Size.Width, 250 );
            // The delete dialog does the deleting and confirming. The grid is reloaded afterwards
            // whatever the dialog returned.
            _frm.ShowDialog();

            this.FillWithPrescription();
        }

        private void MenuClick_ModifyPrescription( object sender, EventArgs e )
        {
            if ( this.dgv_Prescription.SelectedRows.Count <= 0 )
            {
                return;
            }

            // Same flow as the delete handler, but the dialog opens in modify mode.
            int _ID = ( int )this.dgv_Prescription.SelectedRows[ 0 ].Cells[ "id_Prescription" ].Value;
            var _Prescription = PhoenixDLL.Class.Managers.PrescriptionManager.Create( _ID );
            var _frm = new PhoenixDLL.GUI.Managers.fr_PrescriptionManager();
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
            _frm.Manager = _Prescription;
            _frm.Size = new System.Drawing.Size( _frm.Size.Width, 250 );
            _frm.ShowDialog();

            this.FillWithPrescription();
        }

        private void MenuClick_ContextMenu_Opening( object sender, CancelEventArgs e )
        {
            // The grid has MultiSelect off, so the count is 0 or 1. Both items are enabled only
            // when a row is selected, and both handlers read SelectedRows[0].
            if (this.dgv_Prescription.SelectedRows.Count != 1)
            {
                this.tsmi_ModifyPrescription.Enabled = false;
                this.tsmi_DelPrescription.Enabled = false;
                return;
            }

            this.tsmi_ModifyPrescription.Enabled = true;
            this.tsmi_DelPrescription.Enabled = true;
        }

        private void MenuClick_ManagePrescriptions( object sender, EventArgs e )
        {
            // The menu item and toolbar button for this start disabled or hidden.
            // SetFrameOnPatientSelection enables them, so a patient manager is normally present.
            fr_Prescriptions _frm = new fr_Prescriptions();
            _frm.PatientManager = this.vPatientManager;
            _frm.ShowDialog();
        }

        private void Event_MouseDown_DataGridView( object sender, MouseEventArgs e )
        {
            // A right click moves the selection to the row under the cursor, so the context menu
            // acts on that row. HitTest gives RowIndex -1 on headers and empty space, and those
            // clicks leave the selection alone.
            if ( e.Button == MouseButtons.Right )
            {
                var _HitTest = this.dgv_Prescription.HitTest( e.X, e.Y );
                if ( _HitTest.RowIndex > -1 && this.dgv_Prescription.SelectedRows.Count > 0 )
                {
                    // The old row is unselected before the new one is selected, which keeps the
                    // grid at a single selected row.
                    this.dgv_Prescription.SelectedRows[ 0 ].Selected = false;
                    this.dgv_Prescription.Rows[ _HitTest.RowIndex ].Selected = true;
                }
            }
        }

        private void Event_TextChanged(object sender, EventArgs e)
        {
            // vIsLoading starts true, and only the very first TextChanged after construction is
            // swallowed. That first change is the card text set at the first patient selection;
            // an empty card raises none, so the selection clears vIsLoading itself. Every later
            // change, including a later programmatic Text assignment, marks the card unsaved.
            if ( this.vIsLoading )
            {
                this.vIsLoading = false;
                return;
            }

            this.vIsSaved = false;
        }

        private void Event_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar position is saved before the prompt, so it is stored even when the close
            // is cancelled. Event_FrameLoad restores it.
            Options.Instance.PataMenu.SeekCancelLocation = ts_Menu.Location;

            if (!this.vIsSaved && this.vPatientManager != null)
            {
                // Yes calls UpdateCards directly rather than SaveCards, so no confirmation box
                // appears. If that update fails, it shows its own error and the form still closes.
                // No closes without writing, and Cancel keeps the form open.
                DialogResult _Result = MessageBox.Show("Voulez-vous sauver les modifications réalisées?", "Attention", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                if (_Result == DialogResult.Yes)
                {
                    try
                    {
                        this.UpdateCards();
                    }
                    catch (NotSelectedException _Ex)
                    {
                        MessageBox.Show(_Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (_Result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void Event_FrameLoad( object sender, EventArgs e )
        {
            // Places the toolbar where it was at the last close. CheckMeeting then just clears the
            // appointment label, because no patient is loaded yet.
            this.ts_Menu.Location = Options.Instance.PataMenu.SeekCancelLocation;
            this.CheckMeeting();
        }

        private void Event_FrameEnter(object sender, EventArgs e)
        {
            // Recomputes the indicators each time the form is entered again, for example after
            // another window changed appointments or debt.
            this.CheckMeeting();
        }

        private void Event_OptionChanged(object sender, EventArgs e)
        {
            // Re-applies tab visibility and icon sizes after any option change.
            this.SetTabs();
            this.SetToolStrips();
        }

        private void Event_EnterTab_Prescription(object sender, EventArgs e)
        {
            // The grid is reloaded every time the tab is entered, so changes made through other
            // dialogs show up. A deleted patient's id of -1 skips the reload.
            if (this.vPatientManager != null && this.vPatientManager.IDPatient != -1)
            {
                FillWithPrescription();
            }
        }

        private void Click_AddPrescription( object sender, EventArgs e )
        {
            try
            {
                // A null manager or a negative id, such as -1 after a deletion, stops here with a
                // warning before the prescription window opens.
                if (this.vPatientManager == null || this.vPatientManager.IDPatient < 0)
                {
                    MessageBox.Show("Veuillez selectionner un patient! (Menu de selection de patient)", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Opens the prescription window of the separate prescription module for the open
                // patient, then reloads the grid. Any exception from either step is logged and
                // reported.
                PhoenixPrescription.GUI.fr_Main _Frame = new PhoenixPrescription.GUI.fr_Main();
                _Frame.SelectedPatient = this.vPatientManager;
                _Frame.ShowDialog();
                this.FillWithPrescription();
            }
            catch ( Exception _Ex )
            {
                MessageBox.Show("Impossible d'ajouter une prescription!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write( _Ex, this, LogType.Error );
            }
        }

        private void Click_StatusName( object sender, EventArgs e )
        {
            // Behaves like MenuClick_PatMod, and also refreshes the last-update label from the
            // edited manager.
            if ( this.tssl_Name.Text != "Session fermée" && this.vPatientManager.IDPatient > 0 )
            {
                var _frm = new PhoenixDLL.GUI.Managers.fr_PatientManager();
                _frm.Size = new System.Drawing.Size(_frm.Size.Width, 600);
                _frm.Manager = this. vPatientManager;
                _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                _frm.Text = "Gestion de patient...";
                _frm.ShowDialog();
                this.tssl_Name.Text = _frm.Manager.ToString();
                this.tssl_Updated.Text = "Dernière màj " + _frm.Manager.LastUpdate.ToShortDateString();
            }
        }

        private void Click_MeetingManage(object sender, EventArgs e)
        {
            // Both items in the missed-meeting dropdown share this handler. The sender decides
            // whether the history dialog lists non-attended or unpaid meetings. The dropdown is
            // shown only when CheckMeeting found missed meetings, which needs the time card to
            // exist.
            PhoenixMoney.GUI.fr_HistoryNonCameMeeting _frm = new PhoenixMoney.GUI.fr_HistoryNonCameMeeting();
            _frm.ActivatePatient(this.vTimeCardManager.PatientManager.IDPatient);
            if (sender == this.tssm_Uncame)
            {
                _frm.FrameUse = PhoenixMoney.GUI.FrameUse.NonCame;
            }
            else if (sender == this.tssm_Unpayed)
            {
                _frm.FrameUse = PhoenixMoney.GUI.FrameUse.NonPayed;
            }
            _frm.ShowDialog();
        }

        private void Click_Debt(object sender, EventArgs e)
        {
            PhoenixMoney.GUI.fr_DebtManager _frm = new PhoenixMoney.GUI.fr_DebtManager();
            // The debt dialog works on the patient held by the time card. That patient was
            // reloaded by the latest CheckMeeting.
            _frm.PatientManager = this.vTimeCardManager.PatientManager;
            DialogResult _Result = _frm.ShowDialog();

            // Only a result other than Cancel triggers CheckMeeting, which recomputes the debt
            // label and the visibility of the debt menu and button.
            if (_Result == DialogResult.Cancel)
            {
                return;
            }

            this.CheckMeeting();
        }

        private void Click_ToolStripSplitButton(object sender, EventArgs e)
        {
            ToolStripSplitButton _Button = (ToolStripSplitButton)sender;
            // The icon-only split buttons open their dropdown when the main part is clicked, so
            // they act like menus with no default action.
            _Button.ShowDropDown();
        }

        private void Event_ListBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Indices outside the thumbnail image list are skipped rather than drawn. The
                // image is drawn at the top-left corner of the item bounds.
                if ( e.Index < 0 || this.il_ThumbList.Images.Count <= e.Index)
                {
                    return;
                }

                var _Location = e.Bounds.Location;
                il_ThumbList.Draw( e.Graphics, _Location, e.Index) ;
            }
            catch ( Exception _Ex )
            {
                MessageBox.Show("Une erreur innatendue est survenue! (" + _Ex.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write( _Ex, this, LogType.Error );
            }
        }
        
        private void DoubleClick_PictureBox(object sender, EventArgs e)
        {
            if (this.pb_Picture.Image == null)
            {
                return;
            }

            PhoenixDLL.GUI.fr_FullScreenPicture _frm = new PhoenixDLL.GUI.fr_FullScreenPicture();
            // The preview box holds the full image decoded from BinPic, so the full-screen window
            // gets the full resolution, not the thumbnail.
            _frm.Image = this.pb_Picture.Image;
            _frm.ShowDialog();
        }

        private void Click_PicDel(object sender, EventArgs e)
        {
            try
            {
                DialogResult _Result = MessageBox.Show("Voulez-vous supprimer cette photo?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (_Result == DialogResult.Yes)
                {
                    // The item text is the photo id returned when the photo was inserted or
                    // loaded. Here it is parsed back to target the row.
                    this.SqlManager.ExecuteNonQuery("DELETE * FROM Photo WHERE id_Photo = " + int.Parse(this.lv_Thumb.SelectedItems[0].Text));
                    this.pb_Picture.Image = null;
                    // Only the list item is removed, and il_ThumbList keeps all its images. Every
                    // remaining item's ImageIndex therefore still points to its own picture.
                    this.lv_Thumb.Items.RemoveAt(this.lv_Thumb.SelectedItems[0].Index);
                    this.btn_PicModify.Enabled = false;
                    this.btn_PicDel.Enabled = false;
                }
            }
            catch (Exception _Ex)
            {
                MessageBox.Show("Impossible de supprimer la photo!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write(_Ex, this, LogType.Error);
            }
        }

        private void Click_PicModify(object sender, EventArgs e)
        {
            // The button has two states, chosen by its caption in a case-insensitive comparison.
            // The first click unlocks the remarks box and relabels the button. The second click
            // writes the remarks and relocks.
            if (this.btn_PicModify.Text.ToLower() == "Activer Modifier".ToLower())
            {
                this.tb_Remarks.ReadOnly = false;
                this.btn_PicModify.Text = "Modifier";
            }
            else
            {
                if (this.lv_Thumb.SelectedItems.Count > 0)
                {
                    // Each double quote is doubled to fit inside the double-quoted SQL literal, so
                    // a remark such as say "ok" is sent as say ""ok"".
                    // Event_ThumbSelectedItemChanged enables the button again when a thumbnail is
                    // selected.
                    this.SqlManager.ExecuteNonQuery("UPDATE Photo SET Remarques = \"" + this.tb_Remarks.Text.Replace("\"", "\"\"") + "\" WHERE id_Photo = " + int.Parse(this.lv_Thumb.SelectedItems[0].Text));
                    this.tb_Remarks.ReadOnly = true;
                    this.btn_PicModify.Enabled = false;
                    this.btn_PicModify.Text = "Activer Modifier";
                }
            }
        }

        private void Click_PicAdd(object sender, EventArgs e)
        {
            // An id of -1 means the open patient was deleted, so no photos can be attached to it.
            if (this.vPatientManager.IDPatient == -1)
            {
                return;
            }

            DialogResult _Result = this.ofd_PicturesSelection.ShowDialog();
            if (_Result == DialogResult.OK)
            {
                this.tspb_ProgressBar.Visible = true;
                this.SqlManager.Open();
                // Each file advances the bar five steps, one after each stage below. Three files
                // therefore give a maximum of 15.
                this.tspb_ProgressBar.Maximum = this.ofd_PicturesSelection.FileNames.Length * 5;
                this.tspb_ProgressBar.Minimum = 0;
                this.tspb_ProgressBar.Step = 1;
                // This is the same image list the designer attached to lv_Thumb. The loop appends
                // to it, and it is assigned back after the loop.
                this.il_ThumbList = this.lv_Thumb.LargeImageList;
                try
                {
                    foreach (string _FilePath in this.ofd_PicturesSelection.FileNames)
                    {
                        System.IO.MemoryStream _MemoryStream = new System.IO.MemoryStream();
                        // The OLE DB provider binds parameters by position, not by name. They are
                        // added in the order the INSERT_Photo procedure takes them: patient id,
                        // full picture, thumbnail, remark.
                        this.SqlManager.PrepareProcedure("INSERT_Photo", false);
                        this.SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = this.vPatientManager.IDPatient;
                        this.tspb_ProgressBar.PerformStep();
                        
                        // The source file is decoded and re-encoded as JPEG for the full-size
                        // column, whatever format it had on disk.
                        System.Drawing.Image _Picture = new System.Drawing.Bitmap(_FilePath);
                        _Picture.Save(_MemoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        this.SqlManager.Parameters.Add("[_Pic]", OleDbType.Binary).Value = _MemoryStream.ToArray();
                        this.tspb_ProgressBar.PerformStep();
                        
                        // From here _Picture is the reduced copy. That copy is what the remark
                        // dialog shows and what goes into the thumbnail list. The full image is
                        // released, which also frees the file.
                        System.Drawing.Image _FullPicture = _Picture;
                        _Picture = global::Utils.ImageProcessing.ImageResizer.Resize((System.Drawing.Bitmap)_Picture, 10);
                        _FullPicture.Dispose();
                        _MemoryStream = new System.IO.MemoryStream();
                        _Picture.Save(_MemoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        this.SqlManager.Parameters.Add("[_Thumb]", OleDbType.Binary).Value = _MemoryStream.ToArray();
                        this.tspb_ProgressBar.PerformStep();
                        
                        string _Remark = "";
                        // The remark dialog appears only when a single file was chosen. In a
                        // batch, every photo is stored with an empty remark.
                        if (this.ofd_PicturesSelection.FileNames.Length <= 1)
                        {
                            PhoenixPics.fr_Remarks _frm = new PhoenixPics.fr_Remarks();
                            _frm.Image = _Picture;
                            _frm.ShowDialog();
                            _Remark = _frm.Remark;
                        }
                        this.SqlManager.Parameters.Add("[_Rmq]", OleDbType.Variant).Value = _Remark;
                        this.tspb_ProgressBar.PerformStep();
                        
                        object _ID = 0;
                        // The new photo id comes back through the ref argument. It becomes the
                        // list item's text, which delete, modify and selection later parse.
                        this.SqlManager.ExecuteNonQueryProcedure(ref _ID);
                        // The parameters are cleared so the next file's PrepareProcedure starts
                        // from an empty list.
                        this.SqlManager.Parameters.Clear();

                        this.il_ThumbList.Images.Add(_Picture);
                        // The new item points at the thumbnail just added, which is the last image
                        // in the list.
                        this.lv_Thumb.Items.Add(_ID.ToString()).ImageIndex = this.il_ThumbList.Images.Count - 1;
                        this.tspb_ProgressBar.PerformStep();
                    }
                }
                catch (Exception _Ex)
                {
                    // The first failing file ends the loop. Photos already inserted stay in the
                    // database and in the list.
                    Log.Instance.Write( _Ex.Message, this, LogType.Error );
                    MessageBox.Show("Une erreur est survenue lors de l'ajout d'une photo.\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Runs after both success and failure, so the connection is closed and the
                // progress bar is reset and hidden in either case.
                this.lv_Thumb.LargeImageList = this.il_ThumbList;
                this.SqlManager.Close();
                this.tspb_ProgressBar.Value = 0;
                this.tspb_ProgressBar.Visible = false;
            }
        }

        private void Event_ThumbSelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndexChanged also fires when the selection is cleared. With nothing
                // selected the handler returns and leaves the preview unchanged.
                if (this.lv_Thumb.SelectedItems.Count <= 0)
                {
                    return;
                }

                this.SqlManager.SqlQuery = "SELECT * FROM photo WHERE id_photo = " + int.Parse(this.lv_Thumb.SelectedItems[0].Text);
                DataSet _ds = new DataSet();
                this.SqlManager.ExecuteSql(ref _ds);
                // The preview shows the full-size BinPic column, not the thumbnail.
                this.pb_Picture.Image = new System.Drawing.Bitmap( new System.IO.MemoryStream( ( byte[] )_ds.Tables[ 0 ].Rows[ 0 ][ "BinPic" ] ) );
                // Any failure here, such as a missing row or a remark that is not a string, ends
                // in the catch with a generic error.
                this.tb_Remarks.Text = ( string )_ds.Tables[ 0 ].Rows[ 0 ][ "Remarques" ];
                this.btn_PicDel.Enabled = true;
                // Enables the modify button again, which Click_PicModify disables after saving a
                // remark.
                this.btn_PicModify.Enabled = true;
            }
            catch ( Exception _Ex )
            {
                MessageBox.Show("Une erreur est survenue!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write( _Ex, this, LogType.Error );
            }
        }

        private void MenuClick_AddDate(object sender, EventArgs e)
        {
            // Inserts a blank line, today's short date and a line of equals signs, followed by an
            // empty line.
            string _Date = "\r\n" + DateTime.Today.ToShortDateString() + "\r\n==============================\r\n\r\n";
            this.AddInTab(_Date);
        }

        private void MenuClick_AddSeparator(object sender, EventArgs e)
        {
            string _Separator = "\r\n================================================================================\r\n\r\n";
            this.AddInTab(_Separator);
        }

        /// <summary>
        /// Counts full years, then remaining months. Take a birth month of 8 and day of 20, a
        /// current month of 3 and day of 10, and a year difference of 24. The years drop to 23. The
        /// months are 3-8 = -5, then -6 because the day has not arrived, then 6 after adding 12.
        /// The inserted text is "Age: 23 ans 6 mois".
        /// </summary>
        private void MenuClick_AddAge(object sender, EventArgs e)
        {
            if (this.vPatientManager == null)
            {
                return;
            }
            string _Age = "\r\n";
            int _us = 0, _month = 0;

            _us = DateTime.Now.Year - vPatientManager.DateOfBirth.Year;
            if (DateTime.Now.Month < vPatientManager.DateOfBirth.Month || DateTime.Now.Month == vPatientManager.DateOfBirth.Month && DateTime.Now.Day < vPatientManager.DateOfBirth.Day) _us--;

            _Age += "Age: " + _us + " ans";

            _month = DateTime.Now.Month - vPatientManager.DateOfBirth.Month;
            if (DateTime.Now.Day < vPatientManager.DateOfBirth.Day) _month--;
            if (_month < 0) _month += 12;

            _Age += " " + _month + " mois";

            this.AddInTab(_Age);
        }

        /// <summary>
        ///     Pastes the text into the medical card tab.
        /// </summary>
        /// <param name="_TextToAppend"></param>
        private void AddInTab( string _TextToAppend )
        {
            // Text goes in through the clipboard and a paste, so it replaces the clipboard
            // contents. Nothing is inserted unless the medical card tab is the selected one.
            if ( this.vPatientManager == null )
            {
                return;
            }

            if ( this.tc_General.SelectedTab == this.tab_FicheMed )
            {
                Clipboard.SetDataObject( _TextToAppend );
                // The selection is collapsed first, so the paste inserts at the caret instead of
                // replacing selected text. The paste raises TextChanged and marks the card
                // unsaved.
                this.tb_FicheMed.SelectionLength = 0;
                this.tb_FicheMed.SelectionStart -= this.tb_FicheMed.SelectionLength;
                this.tb_FicheMed.Paste();
            }
        }

        private void MenuClick_SeekCancel(object sender, EventArgs e)
        {
            // The check mark and the toolbar visibility always change together. SetIconMenus then
            // stores the new state in the options.
            if (!this.tsMenu_SeekCancel.Checked)
            {
                this.tsMenu_SeekCancel.Checked = true;
                this.ts_Menu.Visible = true;
            }
            else
            {
                this.tsMenu_SeekCancel.Checked = false;
                this.ts_Menu.Visible = false;
            }
            this.SetIconMenus();
        }

        private void MenuClick_ManagePatients(object sender, EventArgs e)
        {
            // This dialog does not depend on the open patient.
            PhoenixDLL.GUI.fr_ManageIncomplete _frm = new PhoenixDLL.GUI.fr_ManageIncomplete();
            _frm.ShowDialog();
        }

        private void MenuClick_AddReput(object sender, EventArgs e)
        {
            // Each add handler has the same shape: a manager dialog with a fresh empty manager
            // object, opened in Add mode.
            var _frm = new PhoenixDLL.GUI.Managers.fr_ReputationManager();
            _frm.Manager = new PhoenixDLL.Class.Managers.ReputationManager();
            _frm.Text = "Gestion des réputations...";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Add;
            _frm.ShowDialog();
        }

        private void MenuClick_AddMutuelle(object sender, EventArgs e)
        {
            var _frm = new PhoenixDLL.GUI.Managers.fr_MutuelleManager();
            _frm.Manager = new PhoenixDLL.Class.Managers.MutuelleManager();
            _frm.Text = "Gestion des mutuelles...";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Add;
            _frm.ShowDialog();
        }

        private void MenuClick_AddDoctor( object sender, EventArgs e )
        {
            var _frm = new PhoenixDLL.GUI.Managers.fr_DoctorManager();
            _frm.Manager = new PhoenixDLL.Class.Managers.DoctorManager();
            _frm.Text = "Gestion des médecins...";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Add;
            _frm.Size = new System.Drawing.Size(327, 381);
            _frm.ShowDialog();
        }

        private void MenuClick_AddDrug(object sender, EventArgs e)
        {
            var _frm = new PhoenixDLL.GUI.Managers.fr_DrugsManager();
            _frm.Manager = new PhoenixDLL.Class.Managers.DrugsManager();
            _frm.Text = "Gestion des médicaments";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Add;
            _frm.ShowDialog();
        }

        private void MenuClick_AddDrugType(object sender, EventArgs e)
        {
            var _frm = new PhoenixDLL.GUI.Managers.fr_DrugsTypeManager();
            _frm.Manager = new PhoenixDLL.Class.Managers.DrugsTypeManager();
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Add;
            _frm.ShowDialog();
        }

        private void MenuClick_AddPatient( object sender, EventArgs e )
        {
            // Unlike the other add handlers, no Manager is assigned before the patient dialog
            // opens in Add mode.
            var _frm = new PhoenixDLL.GUI.Managers.fr_PatientManager();
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Add;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 600);
            _frm.Text = "Gestion de patient...";
            _frm.ShowDialog();
        }

        private void MenuClick_ModMutuelle(object sender, EventArgs e)
        {
            var _Seeker = new PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker();
            _Seeker.Text = "Recherche d'une mutuelle...";
            // The modify flows for mutuelles and reputations hide this seeker button. The delete
            // flows leave it visible.
            _Seeker.btn_AddReputation.Visible = false;

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result == DialogResult.OK)
            {
                var _frm = new PhoenixDLL.GUI.Managers.fr_MutuelleManager();
                _frm.Manager = _Seeker.SelectedItem;
                _frm.Text = "Modification d'une mutuelle...";
                _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                _frm.ShowDialog();
            }
        }

        private void MenuClick_ModReput(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_ReputationSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_ReputationSeeker();
            _Seeker.Text = "Recherche d'une réputation";
            _Seeker.btn_AddReputation.Visible = false;

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result == DialogResult.OK)
            {
                var _frm = new PhoenixDLL.GUI.Managers.fr_ReputationManager();
                _frm.Manager = _Seeker.SelectedItem;
                _frm.Text = "Modification d'une réputation...";
                _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                _frm.ShowDialog();
            }
        }

        private void MenuClick_ModDoctor(object sender, EventArgs e)
        {
            var _Seeker = new PhoenixDLL.GUI.Seekers.fr_DoctorSeeker();
            _Seeker.Text = "Recherche d'un médecin...";
            _Seeker.btn_NoneDoctor.Visible = false;

            // Every modify and delete handler from here follows one pattern. A seeker runs first,
            // any result other than OK stops, and the chosen SelectedItem goes to the manager
            // dialog in Modify or Delete mode.
            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result == DialogResult.OK)
            {
                var _frm = new PhoenixDLL.GUI.Managers.fr_DoctorManager();
                _frm.Manager = _Seeker.SelectedItem;
                _frm.Text = "Modification d'un médecin...";
                _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                _frm.Size = new System.Drawing.Size(327, 381);
                _frm.ShowDialog();
            }
        }

        private void MenuClick_ModDrug(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_DrugsSeeker();
            _Seeker.Text = "Recherche de médicament...";
            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_DrugsManager();
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Text = "Modification d'un médicament";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
            _frm.Size = new System.Drawing.Size(327, 350);
            _frm.ShowDialog();
        }

        private void MenuClick_ModDrugType(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsTypeSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_DrugsTypeSeeker();
            _Seeker.Text = "Recherche d'un type de médicament...";
            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_DrugsTypeManager();
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Text = "Modification d'un type de médicament";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
            _frm.Size = new System.Drawing.Size(327, 350);
            _frm.ShowDialog();
        }

        private void MenuClick_ModAPatient(object sender, EventArgs e)
        {
            // Edits any patient picked in the seeker, independently of the patient open in the
            // form. The status labels are not refreshed from it.
            PhoenixDLL.GUI.Seekers.fr_PatientSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            _Seeker.Text = "Recherche d'un patient...";

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_PatientManager();
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Text = "Modification d'un patient...";
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Modify;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 600);
            _frm.ShowDialog();
        }

        private void MenuClick_DelDoc(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DoctorSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_DoctorSeeker();
            _Seeker.Text = "Recherche d'un médecin...";
            _Seeker.btn_NoneDoctor.Visible = false;

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_DoctorManager();
            _frm.Text = "Suppression de ce médecin";
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 400);
            _frm.ShowDialog();
        }

        private void MenuClick_DelReput(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_ReputationSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_ReputationSeeker();
            _Seeker.Text = "Recherche d'une réputation...";

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_ReputationManager();
            _frm.Text = "Suppression de cette réputation";
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 250);
            _frm.ShowDialog();
        }

        private void MenuClick_DelDrug(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_DrugsSeeker();
            _Seeker.Text = "Recherche d'un médicament...";

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_DrugsManager();
            _frm.Text = "Suppression de ce médicament";
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 250);
            _frm.ShowDialog();
        }

        private void MenuClick_DelMutuelle(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker();
            _Seeker.Text = "Recherche d'une mutuelle";

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_MutuelleManager();
            _frm.Text = "Suppression de cette mutuelle";
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 250);
            _frm.ShowDialog();
        }

        private void MenuClick_DelDrugType(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsTypeSeeker _Seeker = new PhoenixDLL.GUI.Seekers.fr_DrugsTypeSeeker();
            _Seeker.Text = "Recherche d'un type de médicament...";

            DialogResult _Result = _Seeker.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            var _frm = new PhoenixDLL.GUI.Managers.fr_DrugsTypeManager();
            _frm.Text = "Suppression de ce type de médicament";
            _frm.Manager = _Seeker.SelectedItem;
            _frm.Use = PhoenixDLL.GUI.Managers.Use.Delete;
            _frm.Size = new System.Drawing.Size(_frm.Size.Width, 250);
            _frm.ShowDialog();
        }

        #endregion

        #region Method

        protected bool UpdateCards()
        {
            try
            {
                // Any failure is caught below, including a missing patient, which raises
                // NotSelectedException here. The error is shown and logged, and false is returned,
                // so callers never see an exception from this method.
                if ( this.vPatientManager.IDPatient > 0 )
                {
                    // The parameters are bound by position. Only the medical card text and the
                    // update time carry data; the seven other card fields are always sent as empty
                    // strings.
                    this.SqlManager.PrepareProcedure("UPDATE_FicheMedicale");
                    this.SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = this.vPatientManager.IDPatient;
                    this.SqlManager.Parameters.Add("_FicheMedicale", OleDbType.Variant).Value = this.tb_FicheMed.Text;
                    this.SqlManager.Parameters.Add("_Biodynamics", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_HE", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_Kinergetique", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_FICHE_SUPPL_1", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_FICHE_SUPPL_2", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_FICHE_SUPPL_3", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_FICHE_SUPPL_4", OleDbType.Variant).Value = "";
                    this.SqlManager.Parameters.Add("_MAJ", OleDbType.Date).Value = DateTime.Now;
                    this.SqlManager.ExecuteNonQueryProcedure();
                    return true;
                }
                else
                {
                    throw new NotSelectedException("Aucun patient de selectionné");
                }
            }
            catch ( Exception _Ex )
            {
                MessageBox.Show("Une erreur est survenue lors de la mise à jour des fiches médicales!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write( _Ex, this, LogType.Error );
                return false;
            }
        }

        protected void SetTabs()
        {
            // Rebuilds the tab strip from vTabPage in its original order. Each page is kept only
            // where TabsVisible at the same index is true. With {true, false, true}, the card and
            // photo tabs are shown and the prescription tab is hidden.
            this.tc_General.TabPages.Clear();
            for ( int _i = 0; _i < this.vTabPage.Count; _i++ )
            {
                if ( Options.Instance.PataMenu.TabsVisible[ _i ] )
                {
                    this.tc_General.TabPages.Add( this.vTabPage[ _i ] );
                }
            }
        }

        protected void SetIconMenus()
        {
            // Reads the current menu settings, sets the toolbar flag and assigns the result back
            // to Options.Instance.PataMenu.
            var _Setting = Options.Instance.PataMenu;
            _Setting.SeekCancelVisible = this.tsMenu_SeekCancel.Checked;
            Options.Instance.PataMenu = _Setting;
        }

        #endregion

        #region Private Method

        private void SaveCards()
        {
            try
            {
                if ( this.vPatientManager != null )
                {
                    // When UpdateCards returns false, it has already shown its error. The flag and
                    // the label then stay as they were.
                    if ( this.UpdateCards() )
                    {
                        this.vIsSaved = true;
                        this.tssl_Updated.Text = "Dernière maj: " + DateTime.Now.ToShortDateString();
                        MessageBox.Show("Enregistrement effectué", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Veuillez selectionnner un patient avant d'enregistrer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (NotSelectedException _Ex)
            {
                MessageBox.Show(_Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void SetToolStrips()
        {
            // The separators take the same size as the icons, so they grow and shrink with the
            // configured scaling. AutoSize is turned back on after the designer left it off.
            this.ts_Menu.ImageScalingSize = Options.Instance.MenuImageScalingSize;
            this.tss_Sep1.Size = Options.Instance.MenuImageScalingSize;
            this.tss_Sep2.Size = Options.Instance.MenuImageScalingSize;
            this.ts_Menu.AutoSize = true;
        }

        #endregion

        private void FillWithPrescription()
        {
            try
            {
                // Uses its own connection built from the current options path, not the shared
                // SqlManager.
                OleDbSql _Manager = new OleDbSql(Options.Instance.Path);
                _Manager.PrepareProcedure("SELECT_PrescriptionOnPatient");
                _Manager.Parameters.Add("[_ID]", OleDbType.Integer).Value = this.vPatientManager.IDPatient;
                DataSet _DataSet = new DataSet();
                _Manager.ExecuteSqlProcedure(ref _DataSet);
                this.dgv_Prescription.DataSource = _DataSet.Tables[0];
                // Every column of the procedure's result is hidden first. Then only Nom, p.Rmq and
                // Date_P are shown, in that display order. The hidden id_Prescription column stays
                // in the data for the modify and delete handlers.
                for ( int _i = 0; _i < this.dgv_Prescription.Columns.Count; _i++ )
                {
                    this.dgv_Prescription.Columns[ _i ].Visible = false;
                }

                this.dgv_Prescription.Columns[ "Nom" ].Visible = true;
                this.dgv_Prescription.Columns[ "Nom" ].HeaderText = "Médicament";
                this.dgv_Prescription.Columns[ "Nom" ].DisplayIndex = 0;

                this.dgv_Prescription.Columns["p.Rmq"].Visible = true;
                this.dgv_Prescription.Columns["p.Rmq"].HeaderText = "Remarques";
                this.dgv_Prescription.Columns["p.Rmq"].DisplayIndex = 1;

                this.dgv_Prescription.Columns["Date_P"].Visible = true;
                this.dgv_Prescription.Columns["Date_P"].HeaderText = "Date de prescription";
                this.dgv_Prescription.Columns["Date_P"].DisplayIndex = 2;

                this.dgv_Prescription.Sort( this.dgv_Prescription.Columns[ "Date_P" ], ListSortDirection.Ascending );
            }
            catch ( Exception _Ex )
            {
                // Any failure, such as a missing column name, is shown as a warning and not
                // logged. The grid keeps whatever it was bound to.
                MessageBox.Show(_Ex.Message, "Exclamation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CheckMeeting()
        {
            try
            {
                // The return inside the try, like a failure caught below, also skips everything
                // after the catch. The debt, missed-meeting and photo code below therefore runs
                // only when the patient and its time card are loaded.
                if (this.vPatientManager == null)
                {
                    this.tssl_HasRdv.Text = "";
                    this.tssl_HasRdv.BackColor = SystemColors.Control;
                    return;
                }

                // Reloads the patient by id, so debt and other values come fresh from the
                // database. The form's patient object is replaced by the new one.
                this.vPatientManager = PatientManager.Create(this.vPatientManager.IDPatient);
                this.vTimeCardManager = new PhoenixCards.Class.TimeCardManager(this.vPatientManager);

                if (this.vTimeCardManager.HasRendezVous)
                {
                    this.tssl_HasRdv.Text = "Rendez-vous aujourd'hui!";
                    this.tssl_HasRdv.BackColor = Color.Red;
                    this.tsb_Today.Visible = true;
                    this.tsMenu_Today.Visible = true;
                    this.tss_Separator.Visible = true;
                }
                else
                {
                    this.tssl_HasRdv.Text = "";
                    this.tssl_HasRdv.BackColor = SystemColors.Control;
                    this.tsb_Today.Visible = false;
                    this.tsMenu_Today.Visible = false;
                    this.tss_Separator.Visible = false;
                }

                // tss_Separator is shared with the appointment check above, and this debt check
                // decides its final visibility. A patient with an appointment today but no debt
                // ends with the separator hidden.
                if (this.vTimeCardManager.PatientManager.Debt == 0)
                {
                    this.tsMenu_Debt.Visible = false;
                    this.tsb_Debt.Visible = false;
                    this.tss_Separator.Visible = false;
                }
                else
                {
                    this.tsb_Debt.Visible = true;
                    this.tsMenu_Debt.Visible = true;
                    this.tss_Separator.Visible = true;
                }
            }
            catch ( Exception _Ex )
            {
                Log.Instance.Write(_Ex, this, LogType.Error);
                return;
            }
            // With a debt of 40, the label reads "Dette : 40 " followed by the configured money
            // sign. A zero debt leaves the label empty.
            this.tssl_Debt.Text = "Dette : " + this.vTimeCardManager.PatientManager.Debt + " " + Options.Instance.MoneySign;
            if ( this.vTimeCardManager.PatientManager.Debt == 0 )
            {
                this.tssl_Debt.Text = "";
            }

            int _MeetingMissed = this.vTimeCardManager.MissedMeetings;
            if ( _MeetingMissed <= 0 )
            {
                // The missed-meeting dropdown is hidden when the count is zero or negative.
                // Otherwise its text shows the count, for example "2 rendez-vous manqué(s)".
                this.tssddb_MissedMeeting.Visible = false;
            }
            else
            {
                this.tssddb_MissedMeeting.Visible = true;
                this.tssddb_MissedMeeting.Text = _MeetingMissed + " rendez-vous manqué(s)";
            }
            // vIsLoading stays true until the first patient's card is set. Until then the
            // photo-count check is skipped entirely.
            if ( !this.vIsLoading )
            {
                // The check runs only while the photo panel is on display. The number of photo
                // rows in the database is compared with the items in lv_Thumb.
                if ( this.tlp_GeneralPics.Location.X != 9999 )
                {
                    this.SqlManager.SqlQuery = "SELECT COUNT(*) FROM photo WHERE id_patient = " + this.vPatientManager.IDPatient + ";";
                    int _NbPicDB = ( int )this.SqlManager.ExecuteScalar();
                    if ( _NbPicDB != this.lv_Thumb.Items.Count )
                    {
                        var _Result = MessageBox.Show("Il y a eu modification des photos du patient. Voulez-vous recharger les photos?", "Attention!", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (_Result == DialogResult.No)
                        {
                            // Declining the reload parks the panel again and shows a notice in its
                            // place. No further count check runs until RefreshPics shows the panel
                            // again.
                            this.lbl_WaitMessage.Dock = DockStyle.None;
                            this.tlp_GeneralPics.Dock = DockStyle.None;
                            this.lbl_WaitMessage.Location = new System.Drawing.Point(0, 0);
                            this.tlp_GeneralPics.Location = new System.Drawing.Point(9999, 9999);
                            this.lbl_WaitMessage.Dock = DockStyle.Fill;
                            this.lbl_WaitMessage.Text = "Les photos de ce patient on été modifiées ailleur!";
                        }

                        if (_Result == DialogResult.Yes)
                        {
                            this.RefreshPics();
                        }
                    }
                }
            }
        }

        private void SetFrameOnPatientSelection(PatientManager _SelectedItem, PhoenixDLL.GUI.Seekers.CardsInfo _CardsInfo)
        {
            //Set Text
            this.tssl_Name.Text = _SelectedItem.Surname + " " + _SelectedItem.FamillyName;
            // The name is shown as surname, a space, then family name. The delete and modify menu
            // texts are built from this same label text.
            this.tssl_Updated.Text = "Dernière màj: " + _SelectedItem.LastUpdate.ToShortDateString();

            //Set old menu
            this.tsMenu_Modification.Enabled = true;
            this.tsMenu_Modification.Text = "&Modification de " + this.tssl_Name.Text;
            this.tsMenu_Supprimer.Enabled = true;
            this.tsMenu_Supprimer.Text = "&Suppression de " + this.tssl_Name.Text;
            this.tsMenu_Previous.Enabled = true;
            this.tsb_Cancel.Enabled = true;
            this.btn_AddPrescription.Enabled = true;
            this.tsm_ManagePresc.Enabled = true;
            this.tsb_ManagePresc.Visible = true;

            // Set Patient
            this.vPatientManager = _SelectedItem;
            PhoenixDLL.GUI.Seekers.CardsInfo _Card = _CardsInfo;

            //Set cards
            this.tb_FicheMed.Text = _Card.Cards;
            this.vIsLoading = false;

            //Set Previous
            this.vPreviousState[ 5 ] = _Card.Cards;

            int _Age;
            _Age = DateTime.Now.Year - this.vPatientManager.DateOfBirth.Year;
            if ( DateTime.Now.Month < this.vPatientManager.DateOfBirth.Month ||
                 ( DateTime.Now.Month == this.vPatientManager.DateOfBirth.Month && DateTime.Now.Day < this.vPatientManager.DateOfBirth.Day ) )
            {
                _Age--;
            }

            // Patients aged at least one full year are shown in years. Younger ones are shown in
            // months. Take a birth month of 11 last year and a current month of 2. The year count
            // drops from 1 to 0, and the months are 12*1 + 2 - 11 = 3, so the label reads "Age: 3
            // mois".
            if ( _Age > 0 )
            {
                this.tssl_Age.Text = "Age: " + _Age + " ans";
            }
            else
            {
                var _Today = DateTime.Now;
                var _BirthDate = this.vPatientManager.DateOfBirth;
                int _months = 12 * ( _Today.Year - _BirthDate.Year ) + _Today.Month - _BirthDate.Month;
                // A birth date later than today gives a negative month count, which is turned
                // positive here.
                _months = Math.Abs(_months);
                this.tssl_Age.Text = "Age: " + _months + " mois";
            }
            // Clears the previous patient's preview and thumbnails, disables the photo buttons and
            // parks the panel with a waiting message before the new photos load.
            this.pb_Picture.Image = null;
            this.il_ThumbList.Images.Clear();
            this.btn_PicDel.Enabled = false;
            this.btn_PicModify.Enabled = false;
            this.tlp_GeneralPics.Dock = DockStyle.None;
            this.tlp_GeneralPics.Location = new System.Drawing.Point(9999, 9999);
            this.lbl_WaitMessage.Location = new System.Drawing.Point(0, 0);
            this.lbl_WaitMessage.Dock = DockStyle.Fill;
            this.lbl_WaitMessage.Text = "Recherche en cours...";
            
            // CheckMeeting reloads vPatientManager first. The prescription and photo loaders that
            // follow then work with that fresh manager.
            this.CheckMeeting();
            this.FillWithPrescription();
            this.RefreshPics();
        }

        private void RefreshPics()
        {
            this.pb_Picture.Image = null;
            this.btn_PicDel.Enabled = false;
            // Clears the list and its image list before the loader starts, so it fills an empty
            // list.
            this.lv_Thumb.Clear();
            this.il_ThumbList.Images.Clear();

            // Photo loading runs on a separate thread. SeekPics gets the patient and this form,
            // and the form's internal members (lv_Thumb, il_ThumbList, tlp_GeneralPics,
            // lbl_WaitMessage) are visible to it within the assembly.
            SeekPics _Seek = new SeekPics();
            _Seek.Patient = vPatientManager;
            _Seek.Frame = this;
            // A new Thread is a foreground thread by default, so the process stays alive until
            // Process returns.
            System.Threading.Thread _Picture = new System.Threading.Thread(_Seek.Process);
            _Picture.Name = "Picture thread";
            _Picture.Start();
        }

        public bool Saved
        {
            get
            {
                // Reports true until the first patient's card has been loaded, and the value of
                // vIsSaved from then on.
                if ( this.vIsLoading )
                {
                    return true;
                }

                return this.vIsSaved;
            }
        }

        /// <summary>
        ///     Method MenuClick_DoctorSeeking
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClick_DoctorSeeking(object sender, EventArgs e)
        {
            // This and the handlers below belong to the Debug menu, which the designer creates
            // hidden. Each opens a dialog on its own, outside any patient workflow.
            PhoenixDLL.GUI.Seekers.fr_DoctorSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_DoctorSeeker();
            _frm.ShowDialog();
        }

        /// <summary>
        ///     Method MenuClick_Reputation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClick_Reputation(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_ReputationSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_ReputationSeeker();
            DialogResult _Result = _frm.ShowDialog();
            if ( _Result == DialogResult.OK )
            {
                // Shows the chosen reputation's ToString result in a message box.
                MessageBox.Show( _frm.SelectedItem.ToString() );
            }
        }

        /// <summary>
        ///     Method MenuClick_Honoraire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClick_Honoraire(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker();
            DialogResult _Result = _frm.ShowDialog();
            if ( _Result == DialogResult.OK )
            {
                // Shows the chosen mutuelle's ToString result in a message box.
                MessageBox.Show( _frm.SelectedItem.ToString() );
            }
        }

        private void MenuClick_Photos(object sender, EventArgs e)
        {
            // Shows only a message. Both photo items of the debug menu do nothing else.
            MessageBox.Show("Non, il n'y a plus de menu d'ajout de photo dans le mode DEBUG!", "Debug Folie", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MenuClick_ViewPicture(object sender, EventArgs e)
        {
            MessageBox.Show("Non, il n'y a plus de menu d'ajout de photo dans le mode DEBUG!", "Debug Folie", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MenuClick_NewPatientSeeker(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_PatientSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            _frm.ShowDialog();
        }

        private void MenuClick_NewDoctorSeeker(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DoctorSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_DoctorSeeker();
            _frm.ShowDialog();
        }

        private void MenuClick_NewTypeDrugSeeker(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsTypeSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_DrugsTypeSeeker();
            _frm.ShowDialog();
        }

        private void MenuClick_NewMutuelle(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_MutuelleSeeker();
            _frm.ShowDialog();
        }

        private void MenuClick_NewReputation(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_ReputationSeeker _frm = new PhoenixDLL.GUI.Seekers.fr_ReputationSeeker();
            _frm.ShowDialog();
        }

        private void MenuClick_SeekDrugs( object sender, EventArgs e )
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsSeeker _Seek = new PhoenixDLL.GUI.Seekers.fr_DrugsSeeker();
            _Seek.ShowDialog();
        }

        private void MenuClick_LongTextEditor_Click( object sender, EventArgs e )
        {
            global::Components.TypeEditors.GUI.fr_LongTextEditor _frm = new global::Components.TypeEditors.GUI.fr_LongTextEditor();
            DialogResult _Result = _frm.ShowDialog();
            if (_Result != DialogResult.OK)
            {
                return;
            }

            // Shows the text and font picked in the editor dialog, and only after OK.
            MessageBox.Show("Txt: " + _frm.SelectedText + "\r\nFont: " + _frm.SelectedFont.ToString());
        }

        /// <summary>
        /// Eight slots, of which only slot 5 is read or written in this form: it holds the card
        /// text captured at patient selection.
        /// </summary>
        private string[] vPreviousState = new string[ 8 ];
        /// <summary>
        /// Cleared once the first patient's card is set in tb_FicheMed.
        /// </summary>
        private bool vIsLoading = true;
        /// <summary>
        /// Every designer tab page in its original order. SetTabs re-adds pages from this list
        /// after clearing the TabControl.
        /// </summary>
        private List<TabPage> vTabPage = new List<TabPage>();
    }

}
