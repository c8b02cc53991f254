-- The database NikkudDataBase.accdb: its three tables and a few seed rows.
-- Last_Updated is in the layout of DBAccess.GetNowDate: Hebrew year,month,day,hour,minute,second.
-- Words that begin with a letter of בגדכפת are stored without a dagesh in it; the program adds it.
-- In Mishkalim the letters ק ט ז stand for the root letters; the numbers are those of the enums
-- Zeman, Binyan, Guf and Gizra.

create table Words (Id int primary key not null, Not_Dotted text, Dotted text, Last_Updated text);
create table Shorashim (Id int primary key not null, Shoresh text, Gizra int, F3 int, Last_Updated text);
create table Mishkalim (Id int primary key not null, Not_Dotted text, Dotted text, Zeman int, Binyan int, Guf int,
    Gizra int, Mussa int, Last_Updated text);

insert into Words values (1, 'את', 'אֶת', '5786,1,2,12,0,0');
insert into Words values (2, 'את', 'אֵת', '5786,1,1,12,0,0');
insert into Words values (3, 'בית', 'בַיִת', '5786,1,1,12,0,0');
insert into Words values (4, 'ילד', 'יֶלֶד', '5786,1,1,12,0,0');
insert into Words values (5, 'ספר', 'סֵפֶר', '5786,1,1,12,0,0');
insert into Words values (6, 'רבי', 'רַבִּי', '5786,1,1,12,0,0');

insert into Shorashim values (1, 'כתב', 0, 1, '5786,1,1,12,0,0');
insert into Shorashim values (2, 'למד', 0, 1, '5786,1,1,12,0,0');
insert into Shorashim values (3, 'שמר', 0, 1, '5786,1,1,12,0,0');

-- Kal, regular group: past (he), present (one man), future (he).
insert into Mishkalim values (1, 'קטז', 'קָטַז', 0, 0, 8, 0, 0, '5786,1,1,12,0,0');
insert into Mishkalim values (2, 'קוטז', 'קוֹטֵז', 1, 0, 12, 0, 0, '5786,1,1,12,0,0');
insert into Mishkalim values (3, 'יקטוז', 'יִקְטוֹז', 2, 0, 8, 0, 0, '5786,1,1,12,0,0');
