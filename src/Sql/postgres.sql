-- PostgreSQL schema of the library's two record jobs:
--   Lib/DbHelper_Postgre.InsertAutoMatchResultPostgres   -> spautomatchresultinsert (connection string "AutoMatch_PG")
--   Lib/TrafficCopHelper.InsertDbUpdateDebugRecordPostgres -> spwebrequestinsert     (connection string "TrafficCOP_PG")
-- Npgsql 4.1 calls a CommandType.StoredProcedure command as SELECT * FROM name("_processid" := $1, ...): the
-- parameters are bound by name, so each function takes exactly the names the C# code adds, with the types it
-- sends (string -> text, int -> integer, NpgsqlDbType.Timestamp -> timestamp), listed in the same order.
-- Load it into the database both connection strings point at: psql -h 127.0.0.1 -U priterel -d priterel -f postgres.sql

CREATE TABLE IF NOT EXISTS automatchresult (
	id                 bigserial PRIMARY KEY,
	processid          text,
	searchresultscount integer,
	sellerid           integer,
	productid          integer,
	externalipaddress  text,
	requestdatetime    timestamp,
	errormessage       varchar(500),
	contentpackage     text
);

CREATE OR REPLACE FUNCTION spautomatchresultinsert(
	_processid text,
	_searchresultscount integer,
	_sellerid integer,
	_productid integer,
	_externalipaddress text,
	_requestdatetime timestamp,
	_errormessage text,
	_contentpackage text)
RETURNS void LANGUAGE sql AS $$
	INSERT INTO automatchresult (processid, searchresultscount, sellerid, productid, externalipaddress,
		requestdatetime, errormessage, contentpackage)
	VALUES (_processid, _searchresultscount, _sellerid, _productid, _externalipaddress,
		_requestdatetime, _errormessage, _contentpackage);
$$;

CREATE TABLE IF NOT EXISTS webrequest (
	id                 bigserial PRIMARY KEY,
	processid          text,
	processtypeid      integer,
	sellerid           integer,
	productid          integer,
	fetchurl           text,
	externalipaddress  text,
	requestagentstring text,
	responsetimems     integer,
	responsesizebytes  integer,
	responsestatuscode text,
	errormessage       varchar(500),
	requestdatetime    timestamp
);

CREATE OR REPLACE FUNCTION spwebrequestinsert(
	_processid text,
	_processtypeid integer,
	_sellerid integer,
	_productid integer,
	_fetchurl text,
	_externalipaddress text,
	_requestagentstring text,
	_responsetimems integer,
	_responsesizebytes integer,
	_responsestatuscode text,
	_errormessage text,
	_requestdatetime timestamp)
RETURNS void LANGUAGE sql AS $$
	INSERT INTO webrequest (processid, processtypeid, sellerid, productid, fetchurl, externalipaddress,
		requestagentstring, responsetimems, responsesizebytes, responsestatuscode, errormessage, requestdatetime)
	VALUES (_processid, _processtypeid, _sellerid, _productid, _fetchurl, _externalipaddress,
		_requestagentstring, _responsetimems, _responsesizebytes, _responsestatuscode, _errormessage, _requestdatetime);
$$;
