/*
 * Process reads the id and thumbnail bytes of each photo of Patient, in id order, on the calling
 * thread, and touches Frame's controls only inside Invoke, on the frame's UI thread. There it
 * fills the image list and list view, then swaps the wait label for the pictures panel. Patient
 * and Frame must be set before Process runs. An exception from the query, an image decode or the
 * Invoke is written to the log, and any thumbnails already read are not shown.
 */
namespace PhoenixCards.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using PhoenixDLL.Class.Managers;
    using Utils.Logs;

    /// <summary>
    ///     Loads a patient's thumbnails on its own thread, then lists them in the frame and brings
    ///     the pictures panel back in place of the wait label.
    /// </summary>
    public class SeekPics
    {
        public PatientManager Patient { get; set; }

        public fr_Main Frame { get; set; }

        public void Process()
        {
            try
            {
                var _Thumbs = new List<KeyValuePair<int, Image>>();
                foreach ( DataRow _Row in RecordManager.Query( "SELECT id_Photo, BinThumb FROM Photo WHERE id_Patient = ? ORDER BY id_Photo", this.Patient.IDPatient ).Rows )
                {
                    // Each thumbnail is decoded from its own MemoryStream, which is left open
                    // because an Image read from a stream can need that stream for as long as the
                    // image lives.
                    _Thumbs.Add( new KeyValuePair<int, Image>( ( int )_Row[ "id_Photo" ], Image.FromStream( new MemoryStream( ( byte[] )_Row[ "BinThumb" ] ) ) ) );
                }

                this.Frame.Invoke( ( MethodInvoker )delegate
                {
                    foreach ( var _Thumb in _Thumbs )
                    {
                        this.Frame.il_ThumbList.Images.Add( _Thumb.Value );
                        // The item's text is the photo id, and its ImageIndex points at the image
                        // just added, which is the last one; with three images in the list, the
                        // new item gets index 2.
                        this.Frame.lv_Thumb.Items.Add( _Thumb.Key.ToString() ).ImageIndex = this.Frame.il_ThumbList.Images.Count - 1;
                    }

                    this.Frame.lbl_WaitMessage.Dock = DockStyle.None;
                    // After undocking, the label is moved far outside the visible area, which
                    // hides it while it stays on the frame.
                    this.Frame.lbl_WaitMessage.Location = new Point( 9999, 9999 );
                    this.Frame.tlp_GeneralPics.Dock = DockStyle.Fill;
                    this.Frame.tlp_GeneralPics.BringToFront();
                } );
            }
            catch ( Exception _Ex )
            {
                Log.Instance.Write( _Ex, this, LogType.Error );
            }
        }
    }
}
