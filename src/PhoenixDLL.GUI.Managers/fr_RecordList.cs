namespace PhoenixDLL.GUI.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using PhoenixDLL.Class.Managers;

    /// <summary>
    ///     Lists records and opens the selected one in its manager dialog; the list follows.
    /// </summary>
    public abstract class fr_RecordList<TItem, TForm> : fr_Dialog where TItem : RecordManager, new() where TForm : fr_RecordManager<TItem>, new()
    {
        protected readonly ListBox lb_Records = new ListBox { IntegralHeight = false };

        protected fr_RecordList()
        {
            this.AddField( "", this.lb_Records );
            this.btn_Cancel.Text = "Fermer";
            this.btn_OK.Visible = false;
        }

        /// <summary>
        ///     A button that opens the selected record in the manager dialog for that use.
        /// </summary>
        protected Button AddOpenButton( string text, Use use )
        {
            return this.AddButton( text, ( _s, _e ) =>
            {
                if ( this.lb_Records.SelectedItem == null )
                {
                    return;
                }

                using ( var _frm = new TForm { Manager = ( TItem )this.lb_Records.SelectedItem, Use = use } )
                {
                    _frm.ShowDialog();
                }

                this.Fill();
            } );
        }

        protected abstract List<TItem> Records();

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            this.Fill();
        }

        private void Fill()
        {
            this.lb_Records.Items.Clear();
            this.lb_Records.Items.AddRange( this.Records().Cast<object>().ToArray() );
        }
    }
}
