CREATE TABLE products_table (
    product_code nvarchar(100) NOT NULL,
    epc nvarchar(28) NOT NULL,
    product_name nvarchar(100) NOT NULL,
    storage_location nvarchar(10) NOT NULL,
    expiration_date datetime NOT NULL,
    status nvarchar(10) NOT NULL
);
