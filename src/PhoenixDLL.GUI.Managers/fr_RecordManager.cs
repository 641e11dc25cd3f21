/*
 * Dialogs that edit one record, built on fr_Dialog. On load the generic base shows the record in
 * the fields. On Accept it either deletes the record, or reads the fields back and adds or
 * modifies it, depending on Use. Subclasses only place their fields and move values in both
 * directions. The caller sets Manager and Use before showing the dialog, as fr_RecordList does;
 * with no Manager, a new record is made. Each Chooser holds a nullable id and is given a function
 * that makes the matching seeker dialog.
 */
namespace PhoenixDLL.GUI.Managers
{
    using System;
    using System.Windows.Forms;
    using PhoenixDLL.Class.Managers;
    using PhoenixDLL.GUI.Seekers;

    /// <summary>
    /// Picks what OK does in fr_RecordManager.
    /// </summary>
    public enum Use
    {
        Add,
        Modify,
        Delete
    }

    /// <summary>
    ///     Edits one record: OK adds it, saves it or deletes it, by Use. In Delete mode the record
    ///     shows read-only.
    /// </summary>
    public abstract class fr_RecordManager<TManager> : fr_Dialog where TManager : RecordManager, new()
    {
        public TManager Manager { get; set; }

        public Use Use { get; set; }

        protected override void OnLoad( EventArgs e )
        {
            if ( this.Manager == null )
            {
                // A blank record, whose ID stays -1 until Add sets it.
                this.Manager = new TManager();
            }

            // ShowRecord runs before the Delete lock, so the disabled fields still show the
            // record's values.
            this.ShowRecord();
            if ( this.Use == Use.Delete )
            {
                // Only the controls in tlp_Fields are disabled; OK stays active and is relabelled
                // to delete.
                foreach ( Control _Control in this.tlp_Fields.Controls )
                {
                    _Control.Enabled = false;
                }

                this.btn_OK.Text = "Supprimer";
            }

            base.OnLoad( e );
        }

        protected override bool Accept()
        {
            // Delete skips ReadRecord, so whatever the fields hold does not matter.
            if ( this.Use == Use.Delete )
            {
                this.Manager.Delete();
                return true;
            }

            // ReadRecord comes first so Add or Modify writes the edited values; an exception it
            // throws, such as NotSelectedException, stops before anything is written.
            this.ReadRecord();
            if ( this.Use == Use.Add )
            {
                this.Manager.Add();
            }
            else
            {
                // Any Use other than Add or Delete, which here means Modify, updates the row by
                // ID.
                this.Manager.Modify();
            }

            return true;
        }

        /// <summary>
        ///     Manager to the fields.
        /// </summary>
        protected abstract void ShowRecord();

        /// <summary>
        ///     Fields to the Manager.
        /// </summary>
        protected abstract void ReadRecord();
    }

    /// <summary>
    ///     A record known by its name.
    /// </summary>
    public class fr_NamedManager<TManager> : fr_RecordManager<TManager> where TManager : NamedRecordManager, new()
    {
        protected readonly TextBox tb_Name;

        public fr_NamedManager()
        {
            this.tb_Name = this.AddField( "Nom", new TextBox() );
        }

        protected override void ShowRecord()
        {
            this.tb_Name.Text = this.Manager.Name;
        }

        protected override void ReadRecord()
        {
            // Trimmed before storing, so " Aspirine " is saved as "Aspirine".
            this.Manager.Name = this.tb_Name.Text.Trim();
        }
    }

    public class fr_MutuelleManager : fr_NamedManager<MutuelleManager>
    {
    }

    public class fr_ReputationManager : fr_NamedManager<ReputationManager>
    {
    }

    public class fr_DrugsTypeManager : fr_NamedManager<DrugsTypeManager>
    {
    }

    public class fr_DrugsManager : fr_NamedManager<DrugsManager>
    {
        private readonly Chooser<DrugsTypeManager> ch_Type = new Chooser<DrugsTypeManager>( () => new fr_DrugsTypeSeeker() );

        private readonly TextBox tb_Rmq = new TextBox { Multiline = true };

        public fr_DrugsManager()
        {
            // The base constructor has already placed the name field, so type and remarks follow
            // it.
            this.AddField( "Type", this.ch_Type );
            this.AddField( "Remarques", this.tb_Rmq );
        }

        protected override void ShowRecord()
        {
            base.ShowRecord();
            // A null id means no drug type.
            this.ch_Type.ID = this.Manager.DrugsTypeID;
            this.tb_Rmq.Text = this.Manager.Rmq;
        }

        protected override void ReadRecord()
        {
            base.ReadRecord();
            this.Manager.DrugsTypeID = this.ch_Type.ID;
            // Remarks are stored as typed, with no Trim, unlike the name.
            this.Manager.Rmq = this.tb_Rmq.Text;
        }
    }

    public class fr_DoctorManager : fr_RecordManager<DoctorManager>
    {
        private readonly TextBox tb_FamillyName = new TextBox();

        private readonly TextBox tb_Surname = new TextBox();

        public fr_DoctorManager()
        {
            this.AddField( "Nom", this.tb_FamillyName );
            this.AddField( "Prénom", this.tb_Surname );
        }

        protected override void ShowRecord()
        {
            this.tb_FamillyName.Text = this.Manager.FamillyName;
            this.tb_Surname.Text = this.Manager.Surname;
        }

        protected override void ReadRecord()
        {
            this.Manager.FamillyName = this.tb_FamillyName.Text.Trim();
            this.Manager.Surname = this.tb_Surname.Text.Trim();
        }
    }

    public class fr_PatientManager : fr_RecordManager<PatientManager>
    {
        private readonly TextBox tb_FamillyName = new TextBox();

        private readonly TextBox tb_Surname = new TextBox();

        /// <summary>
        ///     Unchecked when the birth date is not known.
        /// </summary>
        private readonly DateTimePicker dtp_DateOfBirth = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short };

        private readonly Chooser<DoctorManager> ch_Doctor = new Chooser<DoctorManager>( () => new fr_DoctorSeeker() );

        private readonly Chooser<MutuelleManager> ch_Mutuelle = new Chooser<MutuelleManager>( () => new fr_MutuelleSeeker() );

        private readonly Chooser<ReputationManager> ch_Reputation = new Chooser<ReputationManager>( () => new fr_ReputationSeeker() );

        public fr_PatientManager()
        {
            this.Text = "Gestion de patient...";
            this.AddField( "Nom", this.tb_FamillyName );
            this.AddField( "Prénom", this.tb_Surname );
            this.AddField( "Date de naissance", this.dtp_DateOfBirth );
            this.AddField( "Médecin", this.ch_Doctor );
            this.AddField( "Mutuelle", this.ch_Mutuelle );
            this.AddField( "Réputation", this.ch_Reputation );
        }

        protected override void ShowRecord()
        {
            this.tb_FamillyName.Text = this.Manager.FamillyName;
            this.tb_Surname.Text = this.Manager.Surname;
            // The checkbox stands for a known birth date, so a MinValue date leaves it unchecked.
            this.dtp_DateOfBirth.Checked = this.Manager.DateOfBirth != DateTime.MinValue;
            // When the date is unknown the picker shows today, because MinValue is below the
            // lowest date a DateTimePicker accepts.
            this.dtp_DateOfBirth.Value = this.dtp_DateOfBirth.Checked ? this.Manager.DateOfBirth : DateTime.Today;
            this.ch_Doctor.ID = this.Manager.DoctorID;
            this.ch_Mutuelle.ID = this.Manager.MutuelleID;
            this.ch_Reputation.ID = this.Manager.ReputationID;
        }

        protected override void ReadRecord()
        {
            this.Manager.FamillyName = this.tb_FamillyName.Text.Trim();
            this.Manager.Surname = this.tb_Surname.Text.Trim();
            // Only the date part is kept, and unchecked gives MinValue, which PatientManager
            // writes as NULL.
            this.Manager.DateOfBirth = this.dtp_DateOfBirth.Checked ? this.dtp_DateOfBirth.Value.Date : DateTime.MinValue;
            this.Manager.DoctorID = this.ch_Doctor.ID;
            this.Manager.MutuelleID = this.ch_Mutuelle.ID;
            this.Manager.ReputationID = this.ch_Reputation.ID;
        }
    }

    public class fr_PrescriptionManager : fr_RecordManager<PrescriptionManager>
    {
        private readonly Chooser<DrugsManager> ch_Drug = new Chooser<DrugsManager>( () => new fr_DrugsSeeker() );

        private readonly TextBox tb_Rmq = new TextBox { Multiline = true };

        private readonly DateTimePicker dtp_Date = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public fr_PrescriptionManager()
        {
            this.Text = "Gestion des prescriptions...";
            this.AddField( "Médicament", this.ch_Drug );
            this.AddField( "Remarques", this.tb_Rmq );
            this.AddField( "Date", this.dtp_Date );
        }

        protected override void ShowRecord()
        {
            this.ch_Drug.ID = this.Manager.DrugID;
            this.tb_Rmq.Text = this.Manager.Rmq;
            // A new prescription's Date is today, so the picker opens on today.
            this.dtp_Date.Value = this.Manager.Date;
        }

        protected override void ReadRecord()
        {
            // A prescription needs a drug; with none chosen, the exception leaves Manager
            // unchanged and nothing is written.
            if ( this.ch_Drug.ID == null )
            {
                throw new Class.Exceptions.NotSelectedException( "Veuillez choisir un médicament." );
            }

            this.Manager.DrugID = this.ch_Drug.ID;
            this.Manager.Rmq = this.tb_Rmq.Text;
            // .Date drops the time of day that the picker's value can carry.
            this.Manager.Date = this.dtp_Date.Value.Date;
        }
    }
}
