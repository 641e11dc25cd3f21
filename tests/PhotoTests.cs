/*
 * These tests drive the photo tab of the card window through the Ui helpers. Each test seeds
 * patients and Photo rows with SQL, starts the program and opens a patient through the seeker. It
 * then checks the thumbnail list, the image list, the picture box or the Photo table. Every dialog
 * a click shows is answered by an action queued with Expect before that click. The images are blue
 * PNGs made by Png, and Width reads their widths back, so assertions compare sizes and not bytes.
 */
namespace PhoenixCards.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using PhoenixDLL.Class.Managers;
    using Xunit;
    using static Ui;

    public class PhotoTests
    {
        [Fact]
        public void OpeningAPatientListsTheirThumbnailsOrAnEmptyPanel()
        {
            Run( () =>
            {
                // Curie gets two photos below and Pasteur gets none, so the second Open in this
                // test checks the empty panel.
                int _Curie = NewPatient( "Marie", "Curie", card: "x" );
                NewPatient( "Louis", "Pasteur", card: "y" );
                Sql( "INSERT INTO Photo (id_Patient, BinPic, BinThumb) VALUES (?, ?, ?)", _Curie, Png( 200 ), Png( 20 ) );
                Sql( "INSERT INTO Photo (id_Patient, BinPic, BinThumb) VALUES (?, ?, ?)", _Curie, Png( 200 ), Png( 20 ) );
                var _Main = Start();
                Open( _Main, "Curie" );
                // This is checked right after the seeker closes, before Thumbs has pumped any
                // messages, so it sees the panel still waiting.
                Assert.Equal( "Recherche en cours...", Field<Label>( _Main, "lbl_WaitMessage" ).Text );
                // Thumbnail items are captioned by their position from 1, so two rows give "1" and
                // "2".
                Assert.Equal( new[] { "1", "2" }, Thumbs( _Main, 2 ) );
                Assert.Equal( 2, Field<ImageList>( _Main, "il_ThumbList" ).Images.Count );
                // This is queued ahead of the seeker answer that Open adds, so the first dialog
                // that opening a second patient shows is a message box, answered No, and the
                // seeker comes after it.
                Expect( Box( "No" ) );
                Open( _Main, "Pasteur" );
                // With no photos, Thumbs waits only for the panel to come back and then returns an
                // empty array.
                Assert.Empty( Thumbs( _Main ) );
            } );
        }

        [Fact]
        public void AddedPhotosAreStoredWithTheirRemarkAndListed()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "x" );
                var _Main = Start();
                Open( _Main, "Curie" );
                // This waits for the initial load to finish before photos are added, so the load
                // can't overlap the adds.
                Thumbs( _Main );
                // Widths 300 and 100 give images of 300x150 and 100x50, which makes the stored
                // full image and its thumbnail easy to tell apart.
                string _One = File( "one.png", 300 ), _Two = File( "two.png", 100 ), _Three = File( "three.png", 100 );
                // For a single file, the file dialog is followed by a second dialog that previews
                // the picture and takes a remark.
                Expect( Choose( _One ), _f =>
                {
                    // The 300-wide file is previewed 30 wide, the same width the stored thumbnail
                    // has below.
                    Assert.Equal( 30, Controls( _f ).OfType<PictureBox>().Single().Image.Width );
                    Get<TextBox>( _f, "Remarque" ).Text = "Genou droit";
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "btn_PicAdd" );
                // Only the file dialog is answered here, and Run fails on any unanswered dialog,
                // so adding two files at once must show no remark dialog.
                Expect( Choose( _Two, _Three ) );
                Click( _Main, "btn_PicAdd" );
                Assert.Equal( new[] { "1", "2", "3" }, Field<ListView>( _Main, "lv_Thumb" ).Items.Cast<ListViewItem>().Select( _i => _i.Text ) );
                var _Photo = RecordManager.Query( "SELECT * FROM Photo WHERE id_Photo = 1" ).Rows[ 0 ];
                // BinPic keeps the full width of 300, while BinThumb is scaled down to 30.
                Assert.Equal( new object[] { _ID, "Genou droit", 300, 30 }, new[] { _Photo[ "id_Patient" ], _Photo[ "Remarques" ], Width( _Photo[ "BinPic" ] ), Width( _Photo[ "BinThumb" ] ) } );
                // The photos added together get an empty string as their remark, not NULL.
                Assert.Equal( "", Scalar( "SELECT Remarques FROM Photo WHERE id_Photo = 3" ) );
            } );
        }

        [Fact]
        public void SelectedPhotoShowsItsRemarkWhichIsModifiedAndThePhotoDeleted()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "x" );
                Sql( "INSERT INTO Photo (id_Patient, BinPic, BinThumb, Remarques) VALUES (?, ?, ?, 'Avant')", _ID, Png( 200 ), Png( 20 ) );
                var _Main = Start();
                Open( _Main, "Curie" );
                Thumbs( _Main );
                Field<ListView>( _Main, "lv_Thumb" ).Items[ 0 ].Selected = true;
                // Selecting a thumbnail loads the full 200-wide image from BinPic into the picture
                // box, not the 20-wide thumbnail.
                Assert.Equal( 200, Field<PictureBox>( _Main, "pb_Picture" ).Image.Width );
                var _Remarks = Field<TextBox>( _Main, "tb_Remarks" );
                Assert.Equal( "Avant", _Remarks.Text );
                // The first click unlocks the remark box for editing.
                Click( _Main, "btn_PicModify" );
                Assert.False( _Remarks.ReadOnly );
                var _Thumb = Field<ListView>( _Main, "lv_Thumb" ).Items[ 0 ];
                // The click made while no thumbnail is selected lies between unlocking and saving;
                // the asserts below show that the next click still saves and locks the box.
                _Thumb.Selected = false;
                Click( _Main, "btn_PicModify" );
                _Thumb.Selected = true;
                // The double quotes and the accented letter check that the remark is stored
                // exactly as typed.
                _Remarks.Text = "Il a dit \"aïe\"";
                Click( _Main, "btn_PicModify" );
                Assert.True( _Remarks.ReadOnly );
                Assert.Equal( "Il a dit \"aïe\"", Scalar( "SELECT Remarques FROM Photo" ) );

                // The full-screen window is modal, so the double-click call below returns only
                // once this answer has closed it with Escape.
                Expect( _f =>
                {
                    Assert.Equal( 200, ( ( PhoenixDLL.GUI.fr_FullScreenPicture )_f ).Image.Width );
                    // OnKeyDown is protected, so it is called through reflection to act as an
                    // Escape key press.
                    typeof( Form ).GetMethod( "OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( _f, new object[] { new KeyEventArgs( Keys.Escape ) } );
                } );
                typeof( Control ).GetMethod( "OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( Field<PictureBox>( _Main, "pb_Picture" ), new object[] { EventArgs.Empty } );

                // The confirmation is answered Yes only if its text asks to delete this photo.
                Expect( Box( "Yes", "supprimer cette photo" ) );
                Click( _Main, "btn_PicDel" );
                Assert.Empty( Field<ListView>( _Main, "lv_Thumb" ).Items );
                Assert.Equal( 0, Scalar( "SELECT COUNT(*) FROM Photo" ) );
            } );
        }

        [Fact]
        public void PhotosChangedElsewhereAreReloadedAfterYesWhenComingBack()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "x" );
                var _Main = Start();
                Open( _Main, "Curie" );
                Assert.Empty( Thumbs( _Main ) );
                // This row is added behind the window's back, after the empty list was loaded.
                Sql( "INSERT INTO Photo (id_Patient, BinPic, BinThumb) VALUES (?, ?, ?)", _ID, Png( 200 ), Png( 20 ) );
                Expect( Box( "Yes", "modification des photos" ) );
                // Entering the window again notices the change and asks about it; answering Yes
                // reloads the list, so the new photo appears.
                typeof( Control ).GetMethod( "OnEnter", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( _Main, new object[] { EventArgs.Empty } );
                Assert.Equal( new[] { "1" }, Thumbs( _Main, 1 ) );
            } );
        }

        /// <summary>
        ///     The thumbnails listed once the picture thread has brought the panel back.
        /// </summary>
        private static string[] Thumbs( GUI.fr_Main main, int count = 0 )
        {
            // The photos tab has to be selected before the panel shows anything.
            Field<TabControl>( main, "tc_General" ).SelectedTab = Field<TabPage>( main, "tab_Pics" );
            var _List = Field<ListView>( main, "lv_Thumb" );
            // The count defaults to 0, so by default this waits only for the panel to be docked
            // Fill again. PumpUntil gives up after 20 seconds, and the assert then fails.
            Assert.True( PumpUntil( () => Field<TableLayoutPanel>( main, "tlp_GeneralPics" ).Dock == DockStyle.Fill && _List.Items.Count >= count ) );
            return _List.Items.Cast<ListViewItem>().Select( _i => _i.Text ).ToArray();
        }

        /// <summary>
        ///     Answers the file dialog: one file by its path, several by selecting them in the
        ///     folder the dialog shows.
        /// </summary>
        private static Action<Form> Choose( params string[] files )
        {
            return _f =>
            {
                // This lets the file dialog finish building its controls before they are searched.
                Pump( 500 );
                // The editable combo box is the file-name field. Several files are typed as quoted
                // names relative to the folder the dialog shows; for example, two.png and
                // three.png become "two.png" "three.png".
                Controls( _f ).OfType<ComboBox>().First( _c => _c.DropDownStyle == ComboBoxStyle.DropDown ).Text = files.Length == 1 ? files[ 0 ] : string.Join( " ", files.Select( _p => "\"" + Path.GetFileName( _p ) + "\"" ) );

                // The button is found by its text with the mnemonic ampersand removed.
                Controls( _f ).OfType<Button>().First( _b => _b.Text.Replace( "&", "" ) == "Open" ).PerformClick();
            };
        }

        private static string File( string name, int width )
        {
            // Folder is a new directory for each test, set up by NewDatabase.
            string _Path = Path.Combine( Folder, name );
            System.IO.File.WriteAllBytes( _Path, Png( width ) );
            return _Path;
        }

        private static byte[] Png( int width )
        {
            // The height is half the width, so Png(200) is 200x100.
            using ( var _Bitmap = new Bitmap( width, width / 2 ) )
            using ( var _Stream = new MemoryStream() )
            {
                using ( var _Graphics = Graphics.FromImage( _Bitmap ) )
                {
                    // The fill gives the bitmap real pixel data before it is encoded.
                    _Graphics.Clear( Color.CornflowerBlue );
                }

                _Bitmap.Save( _Stream, System.Drawing.Imaging.ImageFormat.Png );
                return _Stream.ToArray();
            }
        }

        private static object Width( object bytes )
        {
            // The result is returned as object so that it compares equal to the boxed ints in the
            // object arrays the asserts build.
            return Image.FromStream( new MemoryStream( ( byte[] )bytes ) ).Width;
        }
    }
}
