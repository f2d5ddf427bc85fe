-- RT2_5 head-office tables and views used by RT_WebModule (PostgreSQL).
-- Names follow the entity classes and properties of RT2_5.Models (unquoted, so lower case).

CREATE TABLE companyinfo (companycode bigint PRIMARY KEY, companyname text, address1 text, address2 text, city text,
    state text, zip text, phone text, costdecimalplaces integer);
CREATE TABLE companylabel (id bigserial PRIMARY KEY, companycode bigint, skulabel text, descriptionlabel text,
    size1label text, size2label text, colorlabel text);
CREATE TABLE companysettings (id bigserial PRIMARY KEY, companycode bigint, receiptheader text, receiptfooter text);
CREATE TABLE invgroup (invgroupid bigserial PRIMARY KEY, companycode bigint, displayname text, address1 text, address2 text,
    city text, state text, zip text, phone text);
CREATE TABLE workstation (workstationid bigserial PRIMARY KEY, companycode bigint, invgroupid bigint, workstationname text,
    logginglevel text);
CREATE TABLE securitygroup (securitygroupid bigserial PRIMARY KEY, companycode bigint, name text);
CREATE TABLE employee (employeeid bigserial PRIMARY KEY, companycode bigint, securitygroupid bigint, username text,
    password text, firstname text, lastname text, isactive boolean);
CREATE TABLE apppermission (apppermissionid bigserial PRIMARY KEY, display text);
CREATE TABLE securitygrouppermission (id bigserial PRIMARY KEY, securitygroupid bigint, apppermissionid bigint);

CREATE TABLE product (id bigserial PRIMARY KEY, sku text, skuextended text, description text, size1 text, size2 text,
    color text, barcode text, price numeric, averagecost numeric, isnoninventory boolean, istaxable boolean);
CREATE INDEX product_skuextended ON product (skuextended);
CREATE INDEX product_barcode ON product (barcode);
CREATE TABLE invstoreqty (id bigserial PRIMARY KEY, productid bigint, invgroupid bigint, storequantity numeric,
    uomstoreqty numeric);

CREATE TABLE webstoreprovider (id bigserial PRIMARY KEY, companycode bigint, name text, selected boolean, merchantid text,
    password text, accessid text, accesstoken text, useurl boolean, webstoreurl text, pollintervalinminutes integer,
    syncorderintervalminutes integer, syncqtyintervalminutes integer, pushstorequantities boolean, pullweborders boolean,
    disabled boolean, carttype text, employeefornewtransactions bigint, synchourstart integer, synchourend integer);
CREATE TABLE a2cv1_1_creds (id bigserial PRIMARY KEY, webstoreproviderid bigint, apikey text, storekey text, carttype text,
    sitename text, siteurl text, syncqtysbywarehouse boolean, isvalid boolean, minordermodifiedat timestamp,
    iswholesalecart boolean, pushproductsaspublished boolean);
CREATE TABLE a2cv1_1_warehouse (id bigserial PRIMARY KEY, webstoreproviderid bigint, api2cartcredid bigint, webid text,
    webname text, invgroupid bigint, defaultcarrierid bigint, isdefault boolean);
CREATE TABLE a2cv1_1_carrier (id bigserial PRIMARY KEY, webproviderid bigint, api2cartcredid bigint, carrierid text,
    name text, active boolean);
CREATE TABLE a2cv1_1_product (id bigserial PRIMARY KEY, webstoreproviderid bigint, api2cartcredid bigint, webid text,
    webmodel text, webname text, webdescription text, webcreatedate timestamp, webmodifydate timestamp,
    createdate timestamp, modifydate timestamp);
CREATE TABLE a2cv1_1_variant (id bigserial PRIMARY KEY, webstoreproviderid bigint, api2cartcredid bigint, a2cproductid bigint,
    webvariantid text, webmodel text, websku text, webname text, webprice numeric, size1optionid text, size1valueid text,
    size1valuename text, size2optionid text, size2valueid text, size2valuename text, coloroptionid text, colorvalueid text,
    colorvaluename text, isdefaultvariant boolean, webcreatedate timestamp, webmodifydate timestamp, rtproductid bigint,
    createdate timestamp, modifydate timestamp);
CREATE TABLE a2cv1_1_pushrequests (id bigserial PRIMARY KEY, productid bigint, invgroupid bigint, setqty numeric,
    adjustqty numeric, isprocessed boolean, createdate timestamp);

CREATE TABLE api2cart_order (id bigserial PRIMARY KEY, companycode bigint, webstoreproviderid bigint, api2cartcredid bigint,
    invgroupid bigint, webid text, weborderid text, status text, ordertype text, webcustomerid text,
    webcustomerfirstname text, webcustomerlastname text, webcustomeremail text, shippingfirstname text,
    shippinglastname text, shippingaddress1 text, shippingaddress2 text, shippingcity text, shippingstate text,
    shippingzip text, billingfirstname text, billinglastname text, billingaddress1 text, billingaddress2 text,
    billingcity text, billingstate text, billingzip text, subtotal numeric, tax numeric, total numeric,
    webcreatedate timestamp, webmodifydate timestamp, createdate timestamp, modifydate timestamp);
CREATE TABLE api2cart_orderitem (id bigserial PRIMARY KEY, a2corderid bigint, weborderproductid text, webproductid text,
    webvariantid text, rtproductid bigint, variantsku text, variantname text, size1 text, size2 text, color text,
    unitprice numeric, quantity numeric, tax_percent numeric, tax_amount numeric, totalprice numeric);
CREATE TABLE transaction (id bigserial PRIMARY KEY, companycode bigint, invgroupid bigint, workstationid bigint,
    employeeid bigint, a2corderid bigint, transactionnumber text, transactionstatus text, transactiontype text,
    subtotal numeric, taxes numeric, total numeric, ispickupinstore boolean, startdate timestamp, enddate timestamp,
    firstname text, lastname text, customerphone text, customeremail text, createdate timestamp, modifydate timestamp);
CREATE TABLE transactiondetail (id bigserial PRIMARY KEY, transactionid bigint, productid bigint, sku text, description text,
    size1 text, size2 text, color text, unitprice numeric, quantity numeric, priceext numeric);

CREATE VIEW viewproductlistho AS
SELECT p.id, p.sku, p.skuextended, p.description, p.size1, p.size2, p.color, p.barcode, p.price, p.averagecost,
    p.isnoninventory, p.istaxable,
    (SELECT count(*) FROM product b WHERE b.barcode = p.barcode)::integer AS barcodecount,
    (SELECT count(*) FROM product s WHERE s.skuextended = p.skuextended)::integer AS skucount
FROM product p;

CREATE VIEW viewinvstoreqty AS
SELECT q.id, q.productid, q.invgroupid, p.sku, p.skuextended, p.description, g.displayname AS invgroupname,
    q.storequantity, q.uomstoreqty
FROM invstoreqty q JOIN product p ON p.id = q.productid JOIN invgroup g ON g.invgroupid = q.invgroupid;

CREATE VIEW viewinvgroupdetails AS SELECT invgroupid, companycode, displayname FROM invgroup;

CREATE VIEW viewemployeeusername AS SELECT employeeid, companycode, username, isactive FROM employee;

CREATE VIEW viewa2cv1_1_orderdetails AS
SELECT COALESCE(i.id, -o.id) AS id, o.id AS a2corderid, o.companycode, o.webstoreproviderid, o.api2cartcredid,
    o.invgroupid, o.webid, o.weborderid, o.status, o.ordertype, o.webcustomerid, o.webcustomerfirstname,
    o.webcustomerlastname, o.webcustomeremail, o.shippingfirstname, o.shippinglastname, o.shippingaddress1,
    o.shippingaddress2, o.shippingcity, o.shippingstate, o.shippingzip, o.billingfirstname, o.billinglastname,
    o.billingaddress1, o.billingaddress2, o.billingcity, o.billingstate, o.billingzip, o.subtotal, o.tax, o.total,
    o.webcreatedate, o.webmodifydate, o.createdate, o.modifydate, i.id AS a2corderitemid, i.webproductid, i.webvariantid, i.rtproductid,
    i.variantsku, i.variantname, i.size1, i.size2, i.color, i.unitprice, i.quantity, i.tax_percent, i.tax_amount,
    i.totalprice
FROM api2cart_order o LEFT JOIN api2cart_orderitem i ON i.a2corderid = o.id;

CREATE VIEW viewa2cv1_1_transactiondetails AS
SELECT COALESCE(d.id, -t.id) AS id, t.id AS transactionid, t.a2corderid, o.webstoreproviderid, o.api2cartcredid,
    t.transactionnumber, t.transactionstatus, t.transactiontype, t.subtotal, t.taxes, t.total, t.ispickupinstore,
    g.displayname AS storename, w.workstationname, t.startdate, t.enddate, t.firstname, t.lastname, t.customerphone,
    t.customeremail, d.sku AS skudisplay, d.description AS descriptiondisplay, d.size1 AS size1display,
    d.size2 AS size2display, d.color AS colordisplay, d.unitprice, d.quantity AS quantitydisplay, d.priceext
FROM transaction t JOIN api2cart_order o ON o.id = t.a2corderid
    LEFT JOIN invgroup g ON g.invgroupid = t.invgroupid
    LEFT JOIN workstation w ON w.workstationid = t.workstationid
    LEFT JOIN transactiondetail d ON d.transactionid = t.id;

CREATE VIEW viewcheckserverconnection AS SELECT 1::bigint AS id, now()::timestamp AS servertime;
