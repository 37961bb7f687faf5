-- ingen.mdb: the tables that AltaNex.BE maps and ConstructionSearcher queries, with a small sample
-- of rows (Italian and German descriptions). It is not the complete official table of works and
-- factors. The build turns this file into the SQLite database ingen.mdb (sqlite3 ingen.mdb < ingen.sql).

CREATE TABLE CATEGORY (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT
);

CREATE TABLE FUNCTIONAL_CATEGORY (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CATEGORY_ID INTEGER NOT NULL REFERENCES CATEGORY(ID),
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT
);

CREATE TABLE CONSTRUCTION (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	FUNCTIONAL_CATEGORY_ID INTEGER NOT NULL REFERENCES FUNCTIONAL_CATEGORY(ID),
	CODE TEXT NOT NULL,
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT,
	FACTOR NUMERIC NOT NULL
);

-- The phases of the works; ACTION.CATEGORY_ID points here.
CREATE TABLE PHASE (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT
);

CREATE TABLE "ACTION" (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CATEGORY_ID INTEGER NOT NULL REFERENCES PHASE(ID),
	CODE TEXT NOT NULL,
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT
);

-- One factor per category of works; LIMIT 0 makes a row hold for every value, otherwise it holds
-- from LOWER_LIMIT (included) up to LIMIT (excluded).
CREATE TABLE ACTION_VALUES (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CODE TEXT NOT NULL,
	BUILDING NUMERIC NOT NULL,
	STRUCTURE_1 NUMERIC NOT NULL,
	STRUCTURE_2 NUMERIC NOT NULL,
	FACTORY_1 NUMERIC NOT NULL,
	FACTORY_2 NUMERIC NOT NULL,
	TRAFFIC NUMERIC NOT NULL,
	HYDRO NUMERIC NOT NULL,
	TLC NUMERIC NOT NULL,
	ENVIRONMENT NUMERIC NOT NULL,
	URBAN NUMERIC NOT NULL,
	LOWER_LIMIT NUMERIC,
	"LIMIT" NUMERIC NOT NULL
);

CREATE TABLE PARTIAL_ACTIONS (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT,
	COLOR TEXT NOT NULL
);

CREATE TABLE PARTIAL_ACTIONS_CATEGORY (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	DESCRIPTION TEXT NOT NULL,
	DESCRIPTION_DE TEXT
);

-- The partial action that an action stands for in a category of works.
CREATE TABLE STANDARD_PARTIAL_ACTIONS (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	CONSTRUCTION_CATEGORY_ID INTEGER NOT NULL REFERENCES CATEGORY(ID),
	ACTION_ID INTEGER NOT NULL REFERENCES "ACTION"(ID),
	PARTIAL_ACTION_ID INTEGER NOT NULL REFERENCES PARTIAL_ACTIONS(ID)
);

CREATE TABLE PARTIAL_ACTION_CAT_STANDARD (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	PARTIAL_ACTIONS_CATEGORY_ID INTEGER NOT NULL REFERENCES PARTIAL_ACTIONS_CATEGORY(ID),
	STANDARD_PARTIAL_ACTION INTEGER NOT NULL REFERENCES STANDARD_PARTIAL_ACTIONS(ID)
);

-- A construction whose action stands for another partial action than its category's standard.
CREATE TABLE STANDARD_PARTIAL_ACTION_EXCEPTIONS (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	STANDARD_PARTIAL_ACTION_ID INTEGER NOT NULL REFERENCES STANDARD_PARTIAL_ACTIONS(ID),
	CONSTRUCTION_ID INTEGER NOT NULL REFERENCES CONSTRUCTION(ID),
	PARTIAL_ACTION_ID INTEGER NOT NULL REFERENCES PARTIAL_ACTIONS(ID)
);

-- The program reads ACTION_VALUES by category ID: 1 BUILDING, 2 STRUCTURE_1, 3 FACTORY_1,
-- 4 TRAFFIC, 5 HYDRO, 6 TLC, 7 ENVIRONMENT, 8 URBAN.
INSERT INTO CATEGORY (ID, DESCRIPTION, DESCRIPTION_DE) VALUES
	(1, 'Edilizia', 'Hochbau'),
	(2, 'Strutture', 'Tragwerke'),
	(3, 'Impianti', 'Anlagen'),
	(4, 'Infrastrutture per la mobilità', 'Verkehrsinfrastrukturen'),
	(5, 'Idraulica', 'Wasserbau'),
	(6, 'Tecnologie della informazione e della comunicazione', 'Informations- und Kommunikationstechnik'),
	(7, 'Paesaggio, ambiente', 'Landschaft und Umwelt'),
	(8, 'Territorio e urbanistica', 'Raum- und Stadtplanung');

INSERT INTO FUNCTIONAL_CATEGORY (ID, CATEGORY_ID, DESCRIPTION, DESCRIPTION_DE) VALUES
	(1, 1, 'Residenza', 'Wohnen'),
	(2, 1, 'Istruzione, sanità, uffici', 'Bildung, Gesundheit, Büros'),
	(3, 1, 'Arredi', 'Einrichtung'),
	(4, 2, 'Strutture, opere infrastrutturali puntuali', 'Tragwerke, punktuelle Infrastrukturbauten'),
	(5, 3, 'Impianti meccanici a fluido', 'Haustechnische Anlagen'),
	(6, 3, 'Impianti elettrici', 'Elektrische Anlagen'),
	(7, 4, 'Viabilità', 'Straßenbau'),
	(8, 5, 'Bonifiche e irrigazioni', 'Be- und Entwässerung'),
	(9, 6, 'Sistemi informativi', 'Informationssysteme'),
	(10, 7, 'Sistemazione naturalistica', 'Naturnahe Gestaltung'),
	(11, 8, 'Pianificazione', 'Planung');

-- IDs 18 and 19 are the two furniture works (only they take "Arredamento").
INSERT INTO CONSTRUCTION (ID, FUNCTIONAL_CATEGORY_ID, CODE, DESCRIPTION, DESCRIPTION_DE, FACTOR) VALUES
	(1, 1, 'E.05', 'Edifici residenziali semplici', 'Einfache Wohngebäude', 0.65),
	(2, 1, 'E.06', 'Edifici residenziali di pregio', 'Gehobene Wohngebäude', 0.95),
	(3, 1, 'E.07', 'Ville e residenze di particolare pregio', 'Villen und Wohnbauten mit hohen Ansprüchen', 1.20),
	(4, 2, 'E.08', 'Scuole e asili', 'Schulen und Kindergärten', 0.95),
	(5, 2, 'E.10', 'Ospedali e laboratori', 'Krankenhäuser und Labors', 1.20),
	(6, 2, 'E.09', 'Uffici', 'Bürogebäude', 1.15),
	(7, 4, 'S.03', 'Strutture in cemento armato', 'Stahlbetontragwerke', 0.95),
	(8, 4, 'S.04', 'Strutture speciali', 'Besondere Tragwerke', 0.90),
	(9, 5, 'IA.01', 'Impianti idrosanitari', 'Sanitäranlagen', 0.75),
	(10, 5, 'IA.02', 'Impianti di riscaldamento e climatizzazione', 'Heizungs- und Klimaanlagen', 0.85),
	(11, 6, 'IA.03', 'Impianti elettrici e di illuminazione', 'Elektro- und Beleuchtungsanlagen', 1.15),
	(12, 7, 'V.01', 'Manutenzione di strade', 'Straßeninstandhaltung', 0.40),
	(13, 7, 'V.02', 'Strade ordinarie', 'Gewöhnliche Straßen', 0.45),
	(14, 8, 'D.02', 'Opere di bonifica e irrigazione', 'Be- und Entwässerungsanlagen', 0.45),
	(15, 9, 'T.01', 'Sistemi informativi', 'Informationssysteme', 0.95),
	(16, 10, 'P.01', 'Sistemazioni naturalistiche', 'Naturnahe Gestaltungen', 0.85),
	(17, 11, 'U.03', 'Piani urbanistici', 'Stadtpläne', 1.00),
	(18, 3, 'E.19', 'Arredamento con elementi di serie', 'Einrichtung mit Serienelementen', 1.20),
	(19, 3, 'E.20', 'Arredamento su misura', 'Einrichtung nach Maß', 1.50);

INSERT INTO PHASE (ID, DESCRIPTION, DESCRIPTION_DE) VALUES
	(1, 'Pianificazione e programmazione', 'Planung und Programmierung'),
	(2, 'Progettazione preliminare', 'Vorprojekt'),
	(3, 'Progettazione definitiva', 'Endgültiges Projekt'),
	(4, 'Progettazione esecutiva', 'Ausführungsprojekt'),
	(5, 'Esecuzione dei lavori', 'Ausführung der Arbeiten'),
	(6, 'Verifiche e collaudi', 'Prüfungen und Abnahmen');

INSERT INTO "ACTION" (ID, CATEGORY_ID, CODE, DESCRIPTION, DESCRIPTION_DE) VALUES
	(1, 1, 'QaI.01', 'Relazioni, planimetrie, elaborati grafici', 'Berichte, Lagepläne, Zeichnungen'),
	(2, 1, 'QaI.03', 'Supporto al responsabile del procedimento', 'Unterstützung des Verfahrensverantwortlichen'),
	(3, 2, 'QbI.01', 'Relazione illustrativa, elaborati grafici', 'Erläuternder Bericht, Zeichnungen'),
	(4, 2, 'QbI.19', 'Supporto al responsabile del procedimento', 'Unterstützung des Verfahrensverantwortlichen'),
	(5, 3, 'QbII.01', 'Relazioni generali e tecniche, elaborati grafici', 'Allgemeine und technische Berichte, Zeichnungen'),
	(6, 3, 'QbII.26', 'Supporto al responsabile del procedimento', 'Unterstützung des Verfahrensverantwortlichen'),
	(7, 4, 'QbIII.01', 'Relazioni, calcoli ed elaborati esecutivi', 'Ausführungsberichte, -berechnungen und -pläne'),
	(8, 4, 'QbIII.07', 'Piano di sicurezza e coordinamento', 'Sicherheits- und Koordinierungsplan'),
	(9, 4, 'QbIII.08', 'Supporto al responsabile del procedimento', 'Unterstützung des Verfahrensverantwortlichen'),
	(10, 4, 'QbIII.10', 'Supporto alla validazione del progetto', 'Unterstützung bei der Projektvalidierung'),
	(11, 5, 'QcI.01', 'Direzione dei lavori', 'Bauleitung'),
	(12, 5, 'QcI.12', 'Coordinamento della sicurezza in esecuzione', 'Sicherheitskoordination in der Ausführung'),
	(13, 5, 'QcI.13', 'Supporto al responsabile del procedimento', 'Unterstützung des Verfahrensverantwortlichen'),
	(14, 6, 'QdI.01', 'Collaudo tecnico amministrativo', 'Technisch-administrative Abnahme'),
	(15, 6, 'QdI.04', 'Revisione tecnico contabile', 'Technisch-buchhalterische Prüfung');

INSERT INTO ACTION_VALUES (ID, CODE, BUILDING, STRUCTURE_1, STRUCTURE_2, FACTORY_1, FACTORY_2, TRAFFIC, HYDRO, TLC, ENVIRONMENT, URBAN, LOWER_LIMIT, "LIMIT") VALUES
	(1, 'QaI.01', 0.045, 0.045, 0.045, 0.045, 0.045, 0.045, 0.045, 0.045, 0.045, 0.200, NULL, 0),
	(2, 'QaI.03', 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0, NULL, 0),
	(3, 'QbI.01', 0.090, 0.070, 0.070, 0.070, 0.070, 0.080, 0.080, 0.070, 0.080, 0, NULL, 0),
	(4, 'QbI.19', 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0, NULL, 0),
	(5, 'QbII.01', 0.230, 0.180, 0.180, 0.160, 0.160, 0.220, 0.220, 0.160, 0.220, 0, NULL, 0),
	(6, 'QbII.26', 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0, NULL, 0),
	(7, 'QbIII.01', 0.070, 0.120, 0.120, 0.150, 0.150, 0.040, 0.040, 0.150, 0.040, 0, NULL, 0),
	(8, 'QbIII.07', 0.100, 0.100, 0.100, 0.100, 0.100, 0.100, 0.100, 0.100, 0.100, 0, NULL, 0),
	(9, 'QbIII.08', 0.030, 0.030, 0.030, 0.030, 0.030, 0.030, 0.030, 0.030, 0.030, 0, NULL, 0),
	(10, 'QbIII.10', 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0.010, 0, NULL, 0),
	(11, 'QcI.01', 0.320, 0.380, 0.380, 0.320, 0.320, 0.320, 0.320, 0.320, 0.320, 0, NULL, 0),
	(12, 'QcI.12', 0.250, 0.250, 0.250, 0.250, 0.250, 0.250, 0.250, 0.250, 0.250, 0, NULL, 0),
	(13, 'QcI.13', 0.020, 0.020, 0.020, 0.020, 0.020, 0.020, 0.020, 0.020, 0.020, 0, NULL, 0),
	(14, 'QdI.01', 0.080, 0.080, 0.080, 0.080, 0.080, 0.080, 0.080, 0.080, 0.080, 0, 0, 1000000),
	(15, 'QdI.01', 0.060, 0.060, 0.060, 0.060, 0.060, 0.060, 0.060, 0.060, 0.060, 0, 1000000, 1000000000),
	(16, 'QdI.04', 0.040, 0.040, 0.040, 0.040, 0.040, 0.040, 0.040, 0.040, 0.040, 0, NULL, 0);

INSERT INTO PARTIAL_ACTIONS (ID, DESCRIPTION, DESCRIPTION_DE, COLOR) VALUES
	(1, 'Progettazione architettonica', 'Architektonische Planung', '#4F81BD'),
	(2, 'Progettazione strutturale', 'Tragwerksplanung', '#C0504D'),
	(3, 'Progettazione impiantistica', 'Anlagenplanung', '#9BBB59'),
	(4, 'Sicurezza', 'Sicherheit', '#F79646');

INSERT INTO PARTIAL_ACTIONS_CATEGORY (ID, DESCRIPTION, DESCRIPTION_DE) VALUES
	(1, 'Progettazione', 'Planung'),
	(2, 'Sicurezza', 'Sicherheit');

INSERT INTO STANDARD_PARTIAL_ACTIONS (ID, CONSTRUCTION_CATEGORY_ID, ACTION_ID, PARTIAL_ACTION_ID) VALUES
	(1, 1, 7, 1),
	(2, 2, 7, 2),
	(3, 3, 7, 3),
	(4, 1, 8, 4),
	(5, 1, 12, 4);

INSERT INTO PARTIAL_ACTION_CAT_STANDARD (ID, PARTIAL_ACTIONS_CATEGORY_ID, STANDARD_PARTIAL_ACTION) VALUES
	(1, 1, 1),
	(2, 1, 2),
	(3, 1, 3),
	(4, 2, 4),
	(5, 2, 5);

-- The hospitals' executive design (QbIII.01) counts as plant design, not as architecture.
INSERT INTO STANDARD_PARTIAL_ACTION_EXCEPTIONS (ID, STANDARD_PARTIAL_ACTION_ID, CONSTRUCTION_ID, PARTIAL_ACTION_ID) VALUES
	(1, 1, 5, 3);
