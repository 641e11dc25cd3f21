-- The patient-card database: tables and the saved queries that the program runs by name.
-- A saved query lists its parameters in Params, in the order the program adds them.
CREATE TABLE Medecin (id_Medecin INTEGER PRIMARY KEY AUTOINCREMENT, Nom TEXT NOT NULL DEFAULT '', Prenom TEXT NOT NULL DEFAULT '');
CREATE TABLE Mutuelle (id_Mutuelle INTEGER PRIMARY KEY AUTOINCREMENT, Nom TEXT NOT NULL DEFAULT '');
CREATE TABLE Reputation (id_Reputation INTEGER PRIMARY KEY AUTOINCREMENT, Nom TEXT NOT NULL DEFAULT '');
CREATE TABLE TypeMedicament (id_TypeMedicament INTEGER PRIMARY KEY AUTOINCREMENT, Nom TEXT NOT NULL DEFAULT '');
CREATE TABLE Medicament (id_Medicament INTEGER PRIMARY KEY AUTOINCREMENT, Nom TEXT NOT NULL DEFAULT '',
    id_TypeMedicament INT REFERENCES TypeMedicament, Rmq TEXT NOT NULL DEFAULT '');
CREATE TABLE Patient (id_Patient INTEGER PRIMARY KEY AUTOINCREMENT, Nom TEXT NOT NULL DEFAULT '', Prenom TEXT NOT NULL DEFAULT '',
    DateNaissance DATETIME, id_Medecin INT REFERENCES Medecin, id_Mutuelle INT REFERENCES Mutuelle, id_Reputation INT REFERENCES Reputation,
    FicheMedicale TEXT NOT NULL DEFAULT '', Biodynamics TEXT NOT NULL DEFAULT '', HE TEXT NOT NULL DEFAULT '', Kinergetique TEXT NOT NULL DEFAULT '',
    FICHE_SUPPL_1 TEXT NOT NULL DEFAULT '', FICHE_SUPPL_2 TEXT NOT NULL DEFAULT '', FICHE_SUPPL_3 TEXT NOT NULL DEFAULT '', FICHE_SUPPL_4 TEXT NOT NULL DEFAULT '',
    MAJ DATETIME);
CREATE TABLE Prescription (id_Prescription INTEGER PRIMARY KEY AUTOINCREMENT, id_Patient INT NOT NULL REFERENCES Patient,
    id_Medicament INT NOT NULL REFERENCES Medicament, Date_P DATETIME NOT NULL, Rmq TEXT NOT NULL DEFAULT '');
CREATE TABLE Photo (id_Photo INTEGER PRIMARY KEY AUTOINCREMENT, id_Patient INT NOT NULL REFERENCES Patient, BinPic BLOB, BinThumb BLOB,
    Remarques TEXT NOT NULL DEFAULT '');
-- Appointments are booked elsewhere in the suite; this program marks them attended (Preste) and paid (Paye).
CREATE TABLE RendezVous (id_RendezVous INTEGER PRIMARY KEY AUTOINCREMENT, id_Patient INT NOT NULL REFERENCES Patient, DateHeure DATETIME NOT NULL,
    Prix DOUBLE NOT NULL DEFAULT 0, Preste BOOLEAN NOT NULL DEFAULT 0, Paye BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE SavedQuery (Name TEXT PRIMARY KEY, Params TEXT NOT NULL, Sql TEXT NOT NULL);
INSERT INTO SavedQuery VALUES ('UPDATE_FicheMedicale',
    '_ID,_FicheMedicale,_Biodynamics,_HE,_Kinergetique,_FICHE_SUPPL_1,_FICHE_SUPPL_2,_FICHE_SUPPL_3,_FICHE_SUPPL_4,_MAJ',
    'UPDATE Patient SET FicheMedicale = @_FicheMedicale, Biodynamics = @_Biodynamics, HE = @_HE, Kinergetique = @_Kinergetique,
     FICHE_SUPPL_1 = @_FICHE_SUPPL_1, FICHE_SUPPL_2 = @_FICHE_SUPPL_2, FICHE_SUPPL_3 = @_FICHE_SUPPL_3, FICHE_SUPPL_4 = @_FICHE_SUPPL_4,
     MAJ = @_MAJ WHERE id_Patient = @_ID');
INSERT INTO SavedQuery VALUES ('INSERT_Photo', '_ID,_Pic,_Thumb,_Rmq',
    'INSERT INTO Photo (id_Patient, BinPic, BinThumb, Remarques) VALUES (@_ID, @_Pic, @_Thumb, @_Rmq)');
INSERT INTO SavedQuery VALUES ('SELECT_PrescriptionOnPatient', '_ID',
    'SELECT p.id_Prescription, p.id_Patient, p.id_Medicament, m.Nom, p.Rmq AS [p.Rmq], m.Rmq AS [m.Rmq], p.Date_P
     FROM Prescription p INNER JOIN Medicament m ON m.id_Medicament = p.id_Medicament WHERE p.id_Patient = @_ID');
