-- The database the program creates when its file is missing.

-- Stock balance: the stock places; one entry per balance date with one balance column
-- time{nr} per place (places 0 to 9); the article balances behind each entry.
CREATE TABLE StockPlaces (
    nr INT NOT NULL PRIMARY KEY,
    name VARCHAR(50) NOT NULL,
    storenr INT NOT NULL
);

CREATE TABLE StockEntry (
    StockGUID VARCHAR(36) NOT NULL PRIMARY KEY,
    createDate DATETIME NOT NULL,
    time0 DECIMAL NOT NULL DEFAULT 0,
    time1 DECIMAL NOT NULL DEFAULT 0,
    time2 DECIMAL NOT NULL DEFAULT 0,
    time3 DECIMAL NOT NULL DEFAULT 0,
    time4 DECIMAL NOT NULL DEFAULT 0,
    time5 DECIMAL NOT NULL DEFAULT 0,
    time6 DECIMAL NOT NULL DEFAULT 0,
    time7 DECIMAL NOT NULL DEFAULT 0,
    time8 DECIMAL NOT NULL DEFAULT 0,
    time9 DECIMAL NOT NULL DEFAULT 0
);

CREATE TABLE StockBalance (
    StockGUID VARCHAR(36) NOT NULL REFERENCES StockEntry (StockGUID),
    recnumberstring VARCHAR(50) NOT NULL,
    artname VARCHAR(100) NOT NULL,
    altnumbers VARCHAR(200) NOT NULL DEFAULT '',
    quantity DECIMAL NOT NULL DEFAULT 0,
    onhand DECIMAL NOT NULL DEFAULT 0,
    cost DECIMAL NOT NULL DEFAULT 0,
    Oncall INT NOT NULL DEFAULT 0
);
