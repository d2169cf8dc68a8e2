CREATE TABLE Baze_Tablica (
    ID_Baze INTEGER PRIMARY KEY,
    Ime_Baze TEXT,
    AtkPnts_Baze INTEGER,
    DefPnts_Baze INTEGER,
    MaxPop_Baze INTEGER,
    MaxRes_Baze INTEGER,
    Pop_Baze INTEGER,
    Zapovjednik_Baze TEXT,
    Informacije_Baze TEXT
) STRICT;

CREATE TABLE Zapovjednici_Tablica (
    ID_Zapovjednika INTEGER PRIMARY KEY,
    Inicijali_Zapovjednika TEXT,
    Puno_Ime_Zapovjednika TEXT,
    AtkPnts_Zapovjednika INTEGER,
    DefPnts_Zapovjednika INTEGER,
    Lokacija_Zapovjednika TEXT
) STRICT;

INSERT INTO Baze_Tablica VALUES (1, 'Sjever', 120, 300, 500, 1000, 350, 'A.K.', 'Glavna baza');
INSERT INTO Baze_Tablica VALUES (2, 'Jug', 90, 250, 400, 800, 210, 'M.P.', 'Luka i skladišta');
INSERT INTO Baze_Tablica VALUES (3, 'Istok', 150, 180, 300, 600, 120, 'I.H.', 'Istraživački centar');

INSERT INTO Zapovjednici_Tablica VALUES (1, 'A.K.', 'Ana Kovač', 80, 70, 'Sjever');
INSERT INTO Zapovjednici_Tablica VALUES (2, 'M.P.', 'Marko Perić', 65, 90, 'Jug');
INSERT INTO Zapovjednici_Tablica VALUES (3, 'I.H.', 'Ivana Horvat', 75, 60, 'Istok');
