/*
 * A base dialog lays out labelled input rows in a two-column table above a right-to-left row of
 * buttons. Subclasses add rows with AddField and extra buttons with AddButton, and they override
 * Accept. Clicking OK or pressing Enter runs Accept, and the dialog closes with OK only when
 * Accept returns true. Chooser pairs a read-only name box with a button that opens a seeker made
 * by a factory, and it keeps the picked record's id.
 */
namespace PhoenixDLL.GUI
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Utils.Logs;

    /// <summary>
    ///     A dialog of labelled fields above OK and Cancel. OK closes it when Accept succeeds; an
    ///     error is shown and logged, and the dialog stays open.
    /// </summary>
    public class fr_Dialog : Form
    {
        /// <summary>
        /// OK has no DialogResult of its own, so it closes the form only through Click_OK.
        /// </summary>
        protected readonly Button btn_OK = new Button { Name = "btn_OK", Text = "OK" };

        /// <summary>
        /// Cancel closes the dialog at once with Cancel, without calling Accept.
        /// </summary>
        protected readonly Button btn_Cancel = new Button { Name = "btn_Cancel", Text = "Annuler", DialogResult = DialogResult.Cancel };

        protected readonly TableLayoutPanel tlp_Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        /// <summary>
        /// In this right-to-left flow, Cancel (added first) sits at the far right, then OK, and
        /// each button from AddButton lands further left.
        /// </summary>
        protected readonly FlowLayoutPanel flp_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };

        public fr_Dialog()
        {
            this.tlp_Fields.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
            // The label column sizes to its text, and the control column takes all the remaining
            // width.
            this.tlp_Fields.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.Controls.Add( this.tlp_Fields );
            this.Controls.Add( this.flp_Buttons );
            this.flp_Buttons.Controls.Add( this.btn_Cancel );
            this.flp_Buttons.Controls.Add( this.btn_OK );
            // Enter clicks OK and Escape clicks Cancel.
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size( 400, 260 );
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.btn_OK.Click += this.Click_OK;
        }

        protected override void OnLoad( EventArgs e )
        {
            // Where no row takes the spare height, an empty last row does.
            if ( this.tlp_Fields.RowStyles.Cast<RowStyle>().All( _r => _r.SizeType != SizeType.Percent ) )
            {
                this.tlp_Fields.RowCount++;
                this.tlp_Fields.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            }

            base.OnLoad( e );
        }

        /// <summary>
        ///     Does the dialog's work; false keeps it open.
        /// </summary>
        protected virtual bool Accept()
        {
            return true;
        }

        /// <summary>
        ///     Adds a row: the label, then the control (named after the label). A control without
        ///     a label takes the whole row.
        /// </summary>
        protected T AddField<T>( string label, T control ) where T : Control
        {
            // The current row count becomes the new row's index and the count grows by one, so
            // rows stack in the order of the calls.
            int _Row = this.tlp_Fields.RowCount++;
            // The control is named after its label; an unlabelled control gets an empty name.
            control.Name = label;
            control.Dock = DockStyle.Fill;
            if ( label.Length == 0 )
            {
                // An unlabelled control gets a stretching row and spans both columns, so a list or
                // grid fills the dialog's width.
                this.tlp_Fields.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
                this.tlp_Fields.Controls.Add( control, 0, _Row );
                this.tlp_Fields.SetColumnSpan( control, 2 );
                return control;
            }

            // Only a multiline text box gets a stretching row; other controls keep their natural
            // height, and the 100 has no effect on an AutoSize row.
            this.tlp_Fields.RowStyles.Add( new RowStyle( control is TextBox _Box && _Box.Multiline ? SizeType.Percent : SizeType.AutoSize, 100F ) );
            this.tlp_Fields.Controls.Add( new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, _Row );
            this.tlp_Fields.Controls.Add( control, 1, _Row );
            return control;
        }

        protected Button AddButton( string text, EventHandler click )
        {
            var _Button = new Button { Text = text, AutoSize = true };
            _Button.Click += click;
            this.flp_Buttons.Controls.Add( _Button );
            return _Button;
        }

        private void Click_OK( object sender, EventArgs e )
        {
            try
            {
                // An exception from Accept leaves DialogResult unset, so the form stays open after
                // the message.
                if ( this.Accept() )
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch ( Exception _Ex )
            {
                Log.Instance.Write( _Ex, this, LogType.Error );
                MessageBox.Show( "Une erreur est survenue!\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand );
            }
        }
    }

    /// <summary>
    ///     Shows the record chosen with a seeker, and the button that opens it.
    /// </summary>
    public class Chooser<TItem> : TableLayoutPanel where TItem : Class.Managers.RecordManager, new()
    {
        private readonly Button btn_Choose = new Button { Text = "...", Width = 30 };

        private readonly TextBox tb_Name = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };

        private readonly Func<Seekers.fr_Seeker<TItem>> vNewSeeker;

        /// <summary>
        /// This is null when no record is chosen or when the last id given could not be found.
        /// </summary>
        private int? vID;

        public Chooser( Func<Seekers.fr_Seeker<TItem>> newSeeker )
        {
            this.vNewSeeker = newSeeker;
            this.ColumnCount = 2;
            this.Height = 28;
            this.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
            this.Controls.Add( this.tb_Name, 0, 0 );
            this.Controls.Add( this.btn_Choose, 1, 0 );
            this.btn_Choose.Click += this.Click_Choose;
        }

        /// <summary>
        ///     The chosen record's id; null for none.
        /// </summary>
        public int? ID
        {
            get
            {
                return this.vID;
            }
            set
            {
                // The id is looked up so the box shows the record's text; when the lookup gives
                // null, both the id and the text are cleared.
                var _Found = value == null ? null : Class.Managers.RecordManager.Find<TItem>( value.Value );
                this.vID = _Found?.ID;
                this.tb_Name.Text = _Found?.ToString() ?? "";
            }
        }

        private void Click_Choose( object sender, EventArgs e )
        {
            // The factory makes a fresh seeker for each click, and the seeker is disposed once it
            // closes.
            using ( var _Seeker = this.vNewSeeker() )
            {
                if ( _Seeker.ShowDialog() == DialogResult.OK )
                {
                    // An id of zero or less, as with the doctor seeker's no-doctor choice, is
                    // stored as none; a cancelled seeker leaves the id unchanged.
                    this.ID = _Seeker.SelectedItem.ID > 0 ? _Seeker.SelectedItem.ID : ( int? )null;
                }
            }
        }
    }
}
