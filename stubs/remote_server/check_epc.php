<?php
// Stand-in for the remote server's check_epc.php (the warehouse's central database): End Session
// sends each product added in the session here. It checks the EPC against its own products table
// in an SQLite file (REMOTE_DB, else remote_db.sqlite beside this file), inserts a new row with
// all six values or leaves the existing one, and says which it did.
$db = new PDO('sqlite:' . (getenv('REMOTE_DB') ?: __DIR__ . '/remote_db.sqlite'));
$db->setAttribute(PDO::ATTR_ERRMODE, PDO::ERRMODE_EXCEPTION);
$db->exec('CREATE TABLE IF NOT EXISTS products_table (product_code TEXT, epc TEXT, product_name TEXT,'
    . ' storage_location TEXT, expiration_date TEXT, status TEXT)');
$value = function ($name) { return isset($_GET[$name]) ? $_GET[$name] : ''; };
$check = $db->prepare('SELECT COUNT(*) FROM products_table WHERE epc = ?');
$check->execute([$value('epc')]);
if ($check->fetchColumn() > 0) {
    $said = 'EPC ' . $value('epc') . ' is already in the remote database; its row is left as it is.';
} else {
    $insert = $db->prepare('INSERT INTO products_table (product_code, epc, product_name, storage_location,'
        . ' expiration_date, status) VALUES (?, ?, ?, ?, ?, ?)');
    $insert->execute([$value('code'), $value('epc'), $value('name'), $value('location'), $value('exp'), $value('status')]);
    $said = 'Product ' . $value('code') . ' with EPC ' . $value('epc') . ' added to the remote database.';
}
echo '<html><body><p>' . htmlspecialchars($said) . '</p></body></html>';
