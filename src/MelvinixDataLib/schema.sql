-- The program's tables on PostgreSQL. Names are quoted with the case that LINQ to SQL maps.
CREATE TABLE "Customers" ("CustID" serial PRIMARY KEY, "Name" text, "CellNo" text, "Email" text, "Extra1" text,
    "IDNo" text, "Extra2" text, "Extra3" text, "CustomerNumber" text, "Extra4" text, "Extra5" text, "Extra6" text, "Surname" text);
CREATE TABLE "AssociationMembers" ("MemberID" serial PRIMARY KEY, "AssId" integer NOT NULL, "CustomerNumber" text, "Name" text,
    "Surname" text, "CustID" text, "Cell" text, "Email" text, "IsCust" boolean NOT NULL, "AllowDisc" boolean NOT NULL, "MemberNumber" text);
CREATE TABLE "NumberPool" ("PoolID" serial PRIMARY KEY, "Number" text NOT NULL, "NumberType" text NOT NULL, "Used" boolean NOT NULL DEFAULT false);
CREATE TABLE "PoolSettings" ("Name" text PRIMARY KEY, "Value" text NOT NULL);
INSERT INTO "PoolSettings" VALUES ('CustomerPrefix', 'DEB'), ('ClientNumber', '1001');

-- LINQ to SQL compares a bool column with 0 or 1.
CREATE FUNCTION bool_eq_int(boolean, integer) RETURNS boolean AS 'SELECT $1 = ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bool_eq_int);
