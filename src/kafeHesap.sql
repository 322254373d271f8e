CREATE TABLE gerceklesenler (
	id int NOT NULL PRIMARY KEY,
	plakaNo nvarchar(50),
	uyeId nvarchar(50),
	bakiye float,
	aciklama nvarchar(250),
	tarih datetime,
	saat nvarchar(10),
	ödemeSistemi nvarchar(50),
	kasahareket nvarchar(50),
	personel nvarchar(50),
	aracCarpan float,
	aktifBakiye float,
	maksimum float,
	aracAdi nvarchar(50),
	mevcutbakiye float,
	araccarpanbakiye float,
	bakiyeKaynağı nvarchar(10),
	painen nvarchar(50),
	paicikan nvarchar(50),
	uyeAdi nvarchar(100),
	uyeTel nvarchar(20),
	uyeTc nvarchar(11)
);

CREATE TABLE smsayarlari (
	bakiyehareketmesaj varchar(500),
	bakiyehareketsms bit
);

INSERT INTO smsayarlari (bakiyehareketmesaj, bakiyehareketsms) VALUES ('', 0);
