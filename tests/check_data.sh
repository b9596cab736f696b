#!/usr/bin/env bash
# Checks with mdbtools that the Nwind.mdb beside CustomSorting.exe in the build output holds the
# tables and columns that Window1's grid columns name, with more than one row each.
# Usage: bash tests/check_data.sh [build output folder]
dir=${1:-src/bin/Release/net48}
passed=0
failed=0

check()
{
    if [ "$2" = 0 ]; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAIL: $1"
    fi
}

[ -f "$dir/CustomSorting.exe" ] && [ -f "$dir/Nwind.mdb" ]
check "Nwind.mdb beside CustomSorting.exe in $dir" $?

check_table()
{
    local table=$1
    shift
    mdb-tables -1 "$dir/Nwind.mdb" 2>/dev/null | grep -qx "$table"
    check "table $table" $?
    local header
    header=",$(mdb-export "$dir/Nwind.mdb" "$table" 2>/dev/null | head -n 1),"
    for column in "$@"; do
        [[ $header == *",$column,"* ]]
        check "column $table.$column" $?
    done
    [ "$(mdb-count "$dir/Nwind.mdb" "$table" 2>/dev/null || echo 0)" -gt 1 ]
    check "more than one row in $table" $?
}

check_table Employees LastName FirstName Title City
check_table Customers CompanyName ContactName City Country

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
