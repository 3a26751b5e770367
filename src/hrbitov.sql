-- Schema of the database hrbitov for SQLite; from the repository root: sqlite3 hrbitov.db < src/hrbitov.sql
create table funkce (
    id integer primary key,
    nazev text,
    kod text
);

create table zamestnanec (
    id integer primary key,
    jmeno text,
    prijmeni text,
    telefon text,
    email text,
    id_f integer references funkce(id)
);

create table hrob (
    id integer primary key,
    epitaph text,
    poloha text
);

create table hrobka (
    id integer primary key,
    poloha text
);

create table neboztik (
    id integer primary key,
    jmeno text,
    prijmeni text,
    rodne_prijmeni text,
    datum_narozeni date,
    datum_umrti date,
    id_hrob integer references hrob(id),
    id_hrobka integer references hrobka(id)
);

create table umrtni_list (
    id integer primary key,
    datum_vystaveni date,
    datum_umrti date,
    misto_umrti text,
    jmeno text,
    prijmeni text,
    datum_narozeni date,
    misto_narozeni text,
    pohlavi text,
    osobni_stav text,
    rodne_cis text,
    bydliste text,
    jmeno_partnera text,
    prijmeni_partnera text,
    jmeno_matrikare text,
    prijmeni_matrikare text,
    id_n integer references neboztik(id)
);

-- A deceased is added through one of these two views, by a grave or by a tomb, and kept in neboztik.
create view neboztik_hrob as
    select id, jmeno, prijmeni, rodne_prijmeni, datum_narozeni, datum_umrti, id_hrob from neboztik;

create trigger neboztik_hrob_insert instead of insert on neboztik_hrob
begin
    insert into neboztik (jmeno, prijmeni, rodne_prijmeni, datum_narozeni, datum_umrti, id_hrob)
    values (new.jmeno, new.prijmeni, new.rodne_prijmeni, new.datum_narozeni, new.datum_umrti, new.id_hrob);
end;

create view neboztik_hrobka as
    select id, jmeno, prijmeni, rodne_prijmeni, datum_narozeni, datum_umrti, id_hrobka from neboztik;

create trigger neboztik_hrobka_insert instead of insert on neboztik_hrobka
begin
    insert into neboztik (jmeno, prijmeni, rodne_prijmeni, datum_narozeni, datum_umrti, id_hrobka)
    values (new.jmeno, new.prijmeni, new.rodne_prijmeni, new.datum_narozeni, new.datum_umrti, new.id_hrobka);
end;
