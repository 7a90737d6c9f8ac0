-- Stand-in for SQL Server's built-in functions, operators and catalog views (sys.*): stubs/SqlServer
-- runs this in each database it makes, so that the T-SQL it rewrites finds them in PostgreSQL.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA dbo;
CREATE SCHEMA sys;

-- tinyint columns, told apart from smallint ones in results by their declared type.
CREATE DOMAIN tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255);

-- bit columns are boolean: 1 and 0 compare with them and are stored into them.
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
CREATE FUNCTION bit_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION bit_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION bit_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION bit_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_eq);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_ne);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = bit_eq);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = bit_ne);

-- Text compares without regard to case when either side is a citext column or parameter.
CREATE FUNCTION ci_eq(citext, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::citext';
CREATE FUNCTION ci_ne(citext, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2::citext';
CREATE FUNCTION ci_eq(text, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::citext = $2';
CREATE FUNCTION ci_ne(text, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::citext <> $2';
CREATE OPERATOR = (LEFTARG = citext, RIGHTARG = text, FUNCTION = ci_eq);
CREATE OPERATOR <> (LEFTARG = citext, RIGHTARG = text, FUNCTION = ci_ne);
CREATE OPERATOR = (LEFTARG = text, RIGHTARG = citext, FUNCTION = ci_eq);
CREATE OPERATOR <> (LEFTARG = text, RIGHTARG = citext, FUNCTION = ci_ne);
-- UPPER, LOWER, LTRIM and RTRIM keep a citext value case-insensitive, as SQL Server's collation does.
CREATE FUNCTION upper(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.upper($1::text)::citext';
CREATE FUNCTION lower(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.lower($1::text)::citext';
CREATE FUNCTION ltrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.ltrim($1::text)::citext';
CREATE FUNCTION rtrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.rtrim($1::text)::citext';

-- nvarchar values (parameters) are stored into columns of other types, as SQL Server converts them.
DO $$DECLARE t text; BEGIN FOREACH t IN ARRAY ARRAY['integer', 'bigint', 'smallint', 'numeric', 'boolean', 'float8', 'real', 'timestamp', 'date', 'uuid']
  LOOP EXECUTE format('CREATE CAST (citext AS %s) WITH INOUT AS ASSIGNMENT', t); END LOOP; END$$;

-- + joins strings.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- SUM keeps its argument's type (int stays int).
CREATE AGGREGATE tsum(integer) (SFUNC = int4pl, STYPE = integer);
CREATE AGGREGATE tsum(bigint) (SFUNC = int8pl, STYPE = bigint);
CREATE AGGREGATE tsum(numeric) (SFUNC = numeric_add, STYPE = numeric);
CREATE AGGREGATE tsum(real) (SFUNC = float4pl, STYPE = real);
CREATE AGGREGATE tsum(double precision) (SFUNC = float8pl, STYPE = double precision);

CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()::timestamp(3)';
CREATE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql VOLATILE AS $$SELECT (clock_timestamp() AT TIME ZONE 'UTC')::timestamp(3)$$;
CREATE FUNCTION sysutcdatetime() RETURNS timestamp LANGUAGE sql VOLATILE AS $$SELECT clock_timestamp() AT TIME ZONE 'UTC'$$;
CREATE FUNCTION sysdatetimeoffset() RETURNS timestamptz LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()';

CREATE FUNCTION len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE FUNCTION datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT 2 * length($1)';
CREATE FUNCTION datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length($1)';
CREATE FUNCTION charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2), lower($1))';
CREATE FUNCTION charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $3 <= 1 THEN strpos(lower($2), lower($1)) ELSE coalesce(nullif(strpos(lower(substr($2, $3)), lower($1)), 0) + $3 - 1, 0) END';
CREATE FUNCTION space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT repeat(' ', $1)$$;
CREATE FUNCTION replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE FUNCTION stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT overlay($1 placing $4 from $2 for $3)';
CREATE FUNCTION isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE WHEN $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END$$;
CREATE FUNCTION square(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT $1 * $1';
CREATE FUNCTION round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';

CREATE FUNCTION dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT $3 + trunc($2) * CASE
    WHEN lower($1) IN ('year', 'yy', 'yyyy') THEN interval '1 year'
    WHEN lower($1) IN ('quarter', 'qq', 'q') THEN interval '3 months'
    WHEN lower($1) IN ('month', 'mm', 'm') THEN interval '1 month'
    WHEN lower($1) IN ('week', 'wk', 'ww') THEN interval '7 days'
    WHEN lower($1) IN ('hour', 'hh') THEN interval '1 hour'
    WHEN lower($1) IN ('minute', 'mi', 'n') THEN interval '1 minute'
    WHEN lower($1) IN ('second', 'ss', 's') THEN interval '1 second'
    WHEN lower($1) IN ('millisecond', 'ms') THEN interval '1 millisecond'
    ELSE interval '1 day' END$$;

-- DATEDIFF counts the boundaries crossed (weeks begin on Sunday).
CREATE FUNCTION datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE
    WHEN lower($1) IN ('year', 'yy', 'yyyy') THEN (extract(year FROM $3) - extract(year FROM $2))::integer
    WHEN lower($1) IN ('quarter', 'qq', 'q') THEN ((extract(year FROM $3) - extract(year FROM $2)) * 4 + extract(quarter FROM $3) - extract(quarter FROM $2))::integer
    WHEN lower($1) IN ('month', 'mm', 'm') THEN ((extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2))::integer
    WHEN lower($1) IN ('week', 'wk', 'ww') THEN ($3::date - date '1900-01-07') / 7 - ($2::date - date '1900-01-07') / 7
    WHEN lower($1) IN ('hour', 'hh') THEN (extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::integer
    WHEN lower($1) IN ('minute', 'mi', 'n') THEN (extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::integer
    WHEN lower($1) IN ('second', 'ss', 's') THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))::integer
    WHEN lower($1) IN ('millisecond', 'ms') THEN (extract(epoch FROM date_trunc('milliseconds', $3) - date_trunc('milliseconds', $2)) * 1000)::integer
    ELSE $3::date - $2::date END$$;

CREATE FUNCTION datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE
    WHEN lower($1) IN ('year', 'yy', 'yyyy') THEN extract(year FROM $2)
    WHEN lower($1) IN ('quarter', 'qq', 'q') THEN extract(quarter FROM $2)
    WHEN lower($1) IN ('month', 'mm', 'm') THEN extract(month FROM $2)
    WHEN lower($1) IN ('dayofyear', 'dy', 'y') THEN extract(doy FROM $2)
    WHEN lower($1) IN ('week', 'wk', 'ww') THEN (extract(doy FROM $2)::integer + extract(dow FROM date_trunc('year', $2))::integer - 1) / 7 + 1
    WHEN lower($1) IN ('weekday', 'dw', 'w') THEN extract(dow FROM $2) + 1
    WHEN lower($1) IN ('hour', 'hh') THEN extract(hour FROM $2)
    WHEN lower($1) IN ('minute', 'mi', 'n') THEN extract(minute FROM $2)
    WHEN lower($1) IN ('second', 'ss', 's') THEN floor(extract(second FROM $2))
    WHEN lower($1) IN ('millisecond', 'ms') THEN floor(extract(milliseconds FROM $2))::integer % 1000
    ELSE extract(day FROM $2) END::integer$$;
CREATE FUNCTION datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN lower($1) IN ('month', 'mm', 'm') THEN to_char($2, 'FMMonth')
    WHEN lower($1) IN ('weekday', 'dw', 'w') THEN to_char($2, 'FMDay') ELSE datepart($1, $2)::text END$$;
CREATE FUNCTION year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE FUNCTION month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE FUNCTION day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';

-- The identity value last made on this connection (lastval: sequences of identity columns).
CREATE FUNCTION scope_identity() RETURNS numeric LANGUAGE plpgsql STABLE AS $$
BEGIN
  RETURN lastval();
EXCEPTION WHEN object_not_in_prerequisite_state THEN
  RETURN NULL;
END$$;

CREATE FUNCTION serverproperty(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower($1) WHEN 'engineedition' THEN '3' WHEN 'productversion' THEN '11.0.2100.60'
    WHEN 'productlevel' THEN 'RTM' WHEN 'edition' THEN 'Developer Edition (64-bit)'
    WHEN 'collation' THEN 'SQL_Latin1_General_CP1_CI_AS' WHEN 'servername' THEN 'localhost'
    WHEN 'machinename' THEN 'localhost' WHEN 'isfulltextinstalled' THEN '0' WHEN 'issingleuser' THEN '0'
    WHEN 'isclustered' THEN '0' WHEN 'isintegratedsecurityonly' THEN '0' END$$;
CREATE FUNCTION user_name() RETURNS text LANGUAGE sql STABLE AS $$SELECT 'dbo'::text$$;
CREATE FUNCTION suser_sname() RETURNS text LANGUAGE sql STABLE AS $$SELECT 'sa'::text$$;
CREATE FUNCTION host_name() RETURNS text LANGUAGE sql STABLE AS $$SELECT 'localhost'::text$$;
CREATE FUNCTION session_context(text) RETURNS text LANGUAGE sql STABLE AS 'SELECT NULL::text';

-- Stored procedures, functions (P, FN, TF, IF) and table types (TT), kept as their T-SQL: the
-- stand-in runs them.
CREATE TABLE sys.sql_modules (object_id integer GENERATED ALWAYS AS IDENTITY (START WITH 1000000000) PRIMARY KEY,
  name citext NOT NULL UNIQUE, type char(2) NOT NULL, definition text NOT NULL);

-- Defaults, named as ADD CONSTRAINT n DEFAULT v FOR c names them (sys.name_default keeps the name as
-- the comment of PostgreSQL's default), else DF__<table>__<column>.
CREATE VIEW sys.default_constraints AS
  SELECT coalesce(obj_description(d.oid, 'pg_attrdef'), 'DF__' || c.relname || '__' || a.attname)::citext AS name, d.oid::integer AS object_id,
         c.relnamespace::integer AS schema_id, d.adrelid::integer AS parent_object_id, d.adnum::integer AS parent_column_id, 'D'::char(2) AS type,
         ('(' || regexp_replace(pg_get_expr(d.adbin, d.adrelid), '::\w+(\([\d,]+\))?( with(out)? time zone)?', '', 'g') || ')')::citext AS definition
  FROM pg_attrdef d JOIN pg_class c ON c.oid = d.adrelid JOIN pg_attribute a ON a.attrelid = d.adrelid AND a.attnum = d.adnum
  WHERE c.relnamespace = 'dbo'::regnamespace AND a.attgenerated = '';
CREATE PROCEDURE sys.name_default(t regclass, c name, n text) LANGUAGE sql AS $$
  INSERT INTO pg_description SELECT d.oid, 'pg_attrdef'::regclass, 0, n FROM pg_attrdef d
  JOIN pg_attribute a ON a.attrelid = d.adrelid AND a.attnum = d.adnum WHERE d.adrelid = t AND a.attname = c$$;

-- Catalog views, for the existence checks the code makes.
CREATE VIEW sys.objects AS
  SELECT c.relname::citext AS name, c.oid::integer AS object_id, c.relnamespace::integer AS schema_id,
         (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::char(2) AS type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'dbo' AND c.relkind IN ('r', 'v', 'p')
  UNION ALL
  SELECT name, object_id, 'dbo'::regnamespace::oid::integer, type FROM sys.sql_modules WHERE type <> 'TT'
  UNION ALL
  SELECT name, object_id, schema_id, type FROM sys.default_constraints;
CREATE VIEW dbo.sysobjects AS SELECT name, object_id AS id, type AS xtype, type FROM sys.objects;
CREATE VIEW sys.tables AS SELECT name, object_id, schema_id, type FROM sys.objects WHERE type = 'U';
CREATE VIEW sys.procedures AS SELECT name, object_id, schema_id, type FROM sys.objects WHERE type = 'P';
CREATE VIEW sys.types AS SELECT name, object_id AS user_type_id, true AS is_table_type FROM sys.sql_modules WHERE type = 'TT';
CREATE VIEW sys.columns AS
  SELECT a.attname::citext AS name, a.attrelid::integer AS object_id, a.attnum::integer AS column_id, NOT a.attnotnull AS is_nullable
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'dbo' AND a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW sys.schemas AS SELECT nspname::citext AS name, oid::integer AS schema_id FROM pg_namespace;
CREATE VIEW sys.databases AS SELECT datname::citext AS name, oid::integer AS database_id FROM pg_database WHERE NOT datistemplate;

CREATE FUNCTION db_id(text DEFAULT current_database()) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT oid::integer FROM pg_database WHERE datname::citext = $1::citext';
CREATE FUNCTION object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT object_id FROM sys.objects WHERE name = regexp_replace(translate($1, '[]"', ''), '^.*\.', '')::citext LIMIT 1$$;

-- INFORMATION_SCHEMA.COLUMNS as SQL Server gives it: a column's type as CREATE or ALTER TABLE wrote it
-- (the stand-in keeps that as the column's comment), else PostgreSQL's type under its SQL Server name.
DROP VIEW information_schema.columns CASCADE;
CREATE VIEW information_schema.columns AS
  SELECT current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema, c.relname::citext AS table_name, a.attname::citext AS column_name,
         a.attnum::integer AS ordinal_position, d.definition AS column_default, (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::citext AS is_nullable, t.data_type,
         CASE WHEN t.data_type IN ('char', 'nchar', 'varchar', 'nvarchar', 'binary', 'varbinary') THEN CASE t.size WHEN 'max' THEN -1 ELSE coalesce(t.size::integer, 1) END
              WHEN t.data_type IN ('text', 'image') THEN 2147483647 WHEN t.data_type = 'ntext' THEN 1073741823 END AS character_maximum_length,
         CASE t.data_type WHEN 'tinyint' THEN 3 WHEN 'smallint' THEN 5 WHEN 'int' THEN 10 WHEN 'bigint' THEN 19 WHEN 'money' THEN 19 WHEN 'smallmoney' THEN 10
              WHEN 'real' THEN 24 WHEN 'float' THEN CASE WHEN t.size::integer <= 24 THEN 24 ELSE 53 END WHEN 'decimal' THEN coalesce(t.size::integer, 18) WHEN 'numeric' THEN coalesce(t.size::integer, 18) END AS numeric_precision,
         CASE WHEN t.data_type IN ('tinyint', 'smallint', 'int', 'bigint') THEN 0 WHEN t.data_type IN ('money', 'smallmoney') THEN 4
              WHEN t.data_type IN ('decimal', 'numeric') THEN coalesce(t.scale::integer, 0) END AS numeric_scale
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
  LEFT JOIN sys.default_constraints d ON d.parent_object_id = a.attrelid::integer AND d.parent_column_id = a.attnum
  CROSS JOIN LATERAL (SELECT lower(substring(x FROM '^\w+'))::citext AS data_type, lower(substring(x FROM '\((\w+)')) AS size, substring(x FROM ',(\d+)') AS scale
    FROM coalesce(col_description(a.attrelid, a.attnum), CASE format_type(a.atttypid, a.atttypmod) WHEN 'integer' THEN 'int' WHEN 'boolean' THEN 'bit'
      WHEN 'citext' THEN 'nvarchar(max)' WHEN 'text' THEN 'nvarchar(max)' WHEN 'double precision' THEN 'float' WHEN 'uuid' THEN 'uniqueidentifier'
      WHEN 'bytea' THEN 'varbinary(max)' WHEN 'timestamp(3) without time zone' THEN 'datetime' WHEN 'timestamp(0) without time zone' THEN 'smalldatetime'
      WHEN 'timestamp without time zone' THEN 'datetime2' WHEN 'timestamp with time zone' THEN 'datetimeoffset'
      ELSE replace(replace(format_type(a.atttypid, a.atttypmod), 'numeric', 'decimal'), ' without time zone', '') END) x) t
  WHERE c.relnamespace = 'dbo'::regnamespace AND c.relkind IN ('r', 'v', 'p') AND a.attnum > 0 AND NOT a.attisdropped;
