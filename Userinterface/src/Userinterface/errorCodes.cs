/*
 * Result codes, with ERR_OK as zero and each failure kind a distinct nonzero value.
 */
using System.Data.SqlClient;
using IxroTra;

namespace Userinterface
{
    public enum errorCodes
    {
        ERR_OK = 0,
        ERR_EXCEPTION = 1,
        ERR_SQL_EXCEPTION = 2,
        ERR_DB_NOT_OPEN = 3,
        ERR_DUPLICATE_ENTRY = 4,
        ERR_ENTRY_NOT_FOUND = 5
    }
}
