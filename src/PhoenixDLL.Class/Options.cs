namespace PhoenixDLL.Class
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    ///     The suite's settings, kept in Options.xml beside the program.
    /// </summary>
    public class Options
    {
        public static string FilePath = System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Options.xml" );

        private static Options vInstance;

        private PataMenuSetting vPataMenu = new PataMenuSetting();

        public event EventHandler OptionChanged;

        public static Options Instance
        {
            get
            {
                return vInstance ?? ( vInstance = Load() );
            }
        }

        /// <summary>
        ///     The database file.
        /// </summary>
        public string Path { get; set; } = System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Phoenix.mdb" );

        public string MoneySign { get; set; } = "€";

        public Size MenuImageScalingSize { get; set; } = new Size( 25, 25 );

        public bool OptionsMenuVisible { get; set; } = true;

        /// <summary>
        ///     The settings of this program's window; setting it saves the options in use.
        /// </summary>
        public PataMenuSetting PataMenu
        {
            get
            {
                return this.vPataMenu;
            }
            set
            {
                this.vPataMenu = value;
                if ( vInstance == this )
                {
                    this.Save();
                }
            }
        }

        public static Options GetInstance()
        {
            return Instance;
        }

        public void Save()
        {
            using ( var _Stream = File.Create( FilePath ) )
            {
                new XmlSerializer( typeof( Options ) ).Serialize( _Stream, this );
            }
        }

        /// <summary>
        ///     Saves the options and tells the windows that use them.
        /// </summary>
        public void Apply()
        {
            this.Save();
            this.OptionChanged?.Invoke( this, EventArgs.Empty );
        }

        private static Options Load()
        {
            if ( !File.Exists( FilePath ) )
            {
                return new Options();
            }

            using ( var _Stream = File.OpenRead( FilePath ) )
            {
                return ( Options )new XmlSerializer( typeof( Options ) ).Deserialize( _Stream );
            }
        }
    }

    public class PataMenuSetting
    {
        /// <summary>
        ///     Whether the toolbar shows.
        /// </summary>
        public bool SeekCancelVisible { get; set; } = true;

        public Point SeekCancelLocation { get; set; } = new Point( 3, 0 );

        /// <summary>
        ///     Whether each tab of the window shows, in designer order: medical card,
        ///     prescriptions, photos.
        /// </summary>
        public bool[] TabsVisible { get; set; } = { true, true, true };
    }
}
