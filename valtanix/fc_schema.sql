-- Schema of the fc database that Form15 and Form16 use (applied by the SQL Server stand-in in stubs/SqlServer to a new file).
CREATE TABLE inv (invs INT, datesa NVARCHAR(50));
CREATE TABLE kotnum (kots INT);
CREATE TABLE reports (tt INTEGER PRIMARY KEY, Invoice NVARCHAR(50), Dates NVARCHAR(50), particulars NVARCHAR(200), quantity NVARCHAR(50), rate NVARCHAR(50), amount NVARCHAR(50), dep NVARCHAR(50), modeas NVARCHAR(50), gst NVARCHAR(50), cgst NVARCHAR(50), sgst NVARCHAR(50), amt NVARCHAR(50), disc NVARCHAR(50), disamount NVARCHAR(50), billamount NVARCHAR(50), customerID NVARCHAR(50), customername NVARCHAR(100), custoemrphone NVARCHAR(50), qrcode VARBINARY, sever NVARCHAR(50), kitchen NVARCHAR(100), times NVARCHAR(50), konumc NVARCHAR(50));
CREATE TABLE itemwise (tt INTEGER PRIMARY KEY, Dates NVARCHAR(50), particulars NVARCHAR(200), takerate NVARCHAR(50), takeqty NVARCHAR(50), takeamt NVARCHAR(50), dinerate NVARCHAR(50), dineqty NVARCHAR(50), dineamt NVARCHAR(50), pickrate NVARCHAR(50), pickqty NVARCHAR(50), pickamt NVARCHAR(50), swigyrate NVARCHAR(50), swigyqty NVARCHAR(50), swigyamt NVARCHAR(50), zomrate NVARCHAR(50), zomqty NVARCHAR(50), zomamt NVARCHAR(50), dineacrate NVARCHAR(50), dineacqtys NVARCHAR(50), dineacamt NVARCHAR(50));
CREATE TABLE modes (tt INTEGER PRIMARY KEY, dates NVARCHAR(50), modeas NVARCHAR(50), bills NVARCHAR(50), amount NVARCHAR(50));
CREATE TABLE bills (tt INTEGER PRIMARY KEY, Dates NVARCHAR(50), billno NVARCHAR(50), amount NVARCHAR(50), disc NVARCHAR(50), total NVARCHAR(50));
CREATE TABLE kit (Nameas NVARCHAR(100), printer NVARCHAR(200));
CREATE TABLE settings (printer NVARCHAR(200), image NVARCHAR(50), qrtext NVARCHAR(200), qrtext2 NVARCHAR(200));
CREATE TABLE items (ID INTEGER PRIMARY KEY, Nameas NVARCHAR(200), deprtment NVARCHAR(100), typek NVARCHAR(50), tax NVARCHAR(50), kitchen NVARCHAR(100), takeaway NVARCHAR(50), dineio NVARCHAR(50), pickup NVARCHAR(50), swiggy NVARCHAR(50), zomato NVARCHAR(50), ac NVARCHAR(50));
CREATE TABLE yavsett (dinein NVARCHAR(50), takeaway NVARCHAR(50), pickup NVARCHAR(50), swigy NVARCHAR(50), zomato NVARCHAR(50), qrcode NVARCHAR(50), kot NVARCHAR(50), types NVARCHAR(50), room NVARCHAR(50), beepsou NVARCHAR(50), billqty NVARCHAR(50), billcont NVARCHAR(50), mins NVARCHAR(50), dayend NVARCHAR(50), saledet NVARCHAR(50), codes NVARCHAR(50), rates NVARCHAR(50), fixedupiamt NVARCHAR(50));
CREATE TABLE dayend (tt INTEGER PRIMARY KEY, datesa NVARCHAR(50));
CREATE TABLE dep (Nameas NVARCHAR(100));
CREATE TABLE expenditure (dates NVARCHAR(50), amount NVARCHAR(50));
