#!/usr/bin/env bash
# Builds RFID_2 and starts it under Mono from the folder run/, with the stand-in reader whose
# field is the file named by AT570UHF_TAGS (run/tags.txt unless set), and the stand-in remote
# server on 127.0.0.1:8080 (its table in run/remote_db.sqlite) for End Session.
set -e
cd "$(dirname "$0")"
dotnet build src/RFID_2.csproj -nologo -v q
mkdir -p "run/Flash Disk"
if [ ! -f "run/Flash Disk/product_info_db.sdf" ]; then
    sqlite3 "run/Flash Disk/product_info_db.sdf" < src/products_table.sql
fi
export AT570UHF_TAGS="${AT570UHF_TAGS:-$PWD/run/tags.txt}"
touch "$AT570UHF_TAGS"
# The forms are drawn in Tahoma, which fonts-wine ships in a folder fontconfig does not look in.
cat > run/fonts.conf <<'EOF'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
    <include>/etc/fonts/fonts.conf</include>
    <dir>/usr/share/wine/fonts</dir>
</fontconfig>
EOF
export FONTCONFIG_FILE="$PWD/run/fonts.conf"
REMOTE_DB="$PWD/run/remote_db.sqlite" php -S 127.0.0.1:8080 -t stubs/remote_server > run/remote_server.log 2>&1 &
server=$!
trap 'kill $server' EXIT
cd run
MONO_BROWSER_ENGINE=webkit mono ../src/bin/Debug/net48/RFID_2.exe
