/*
 * Stand-in for the Windows-only ODBC driver "Microsoft Text Driver (*.txt; *.csv)".
 * 003 frmKreiranjeIzvestajaKontrolerKI.UcitavanjeFajlaUDataTable opens it through System.Data.Odbc,
 * which under Mono goes to unixODBC; install.sh builds this file into a unixODBC driver and
 * registers it under that exact name. It does only what that import asks of it:
 * Dbq=<folder> (and FMT=) from the connection string, "select * from [<file>]", and the
 * section [<file>] of <folder>/schema.ini: ColNameHeader, Format (TabDelimited, CSVDelimited,
 * Delimited(x)) and ColN=<name> <type>, where Short, Long, Integer and Byte are read as integers,
 * Single, Double, Float and Currency as doubles, and all else as text. Bytes are read as code
 * page 1252 (CharacterSet=ANSI, the one the program writes). An empty field reads as NULL.
 * No quoting, no WHERE, no writing.
 * Only the ODBC calls that Mono's OdbcConnection / OdbcCommand / OdbcDataAdapter.Fill and the
 * unixODBC driver manager make are here; the manager maps the ...W calls onto these.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>
#include <sqlext.h>

#define MAXCOL 256
typedef struct { char state[6], msg[600]; } Diag;               /* first member of every handle */
typedef struct { Diag d; char dir[4096], delim; } Dbc;
typedef struct {
    Diag d; Dbc *dbc;
    int ncol, nline, cur; char delim;
    char name[MAXCOL][128]; SQLSMALLINT type[MAXCOL];
    char *text, **line, *fld[MAXCOL]; SQLLEN off[MAXCOL];       /* off: bytes given, -1 = all given */
} Stmt;

static SQLRETURN fail(void *h, const char *state, const char *msg, const char *arg)
{
    Diag *d = h;
    strcpy(d->state, state);
    snprintf(d->msg, sizeof d->msg, "[odbc-text] %s%s", msg, arg);
    return SQL_ERROR;
}

static void closeCursor(Stmt *s)
{
    free(s->text); free(s->line);
    s->text = NULL; s->line = NULL; s->nline = s->cur = s->ncol = 0;
}

static char *readAll(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); long n = ftell(f); rewind(f);
    char *b = malloc(n + 1);
    b[fread(b, 1, n, f)] = 0;
    fclose(f);
    return b;
}

/* Reads the [file] section of dir/schema.ini into s. Returns 0 if it names no columns. */
static int readSchema(Stmt *s, const char *file, int *header)
{
    char path[4200], ln[1024], sect[600];
    snprintf(path, sizeof path, "%s/schema.ini", s->dbc->dir);
    snprintf(sect, sizeof sect, "[%s]", file);
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    int in = 0, n;
    while (fgets(ln, sizeof ln, f)) {
        ln[strcspn(ln, "\r\n")] = 0;
        if (ln[0] == '[') { in = !strcasecmp(ln, sect); continue; }
        char *v = strchr(ln, '=');
        if (!in || !v) continue;
        *v++ = 0;
        if (!strcasecmp(ln, "ColNameHeader")) *header = !strcasecmp(v, "True");
        else if (!strcasecmp(ln, "Format"))
            s->delim = !strcasecmp(v, "TabDelimited") ? '\t' : !strncasecmp(v, "Delimited(", 10) ? v[10] : ',';
        else if (!strncasecmp(ln, "Col", 3) && (n = atoi(ln + 3)) >= 1 && n <= MAXCOL) {
            char t[64] = "Text";
            sscanf(v, "%127s %63s", s->name[n - 1], t);
            s->type[n - 1] = strcasestr("Short Long Integer Byte", t) ? SQL_INTEGER
                           : strcasestr("Single Double Float Currency", t) ? SQL_DOUBLE : SQL_VARCHAR;
            if (n > s->ncol) s->ncol = n;
        }
    }
    fclose(f);
    return s->ncol;
}

SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out)
{
    *out = calloc(1, type == SQL_HANDLE_STMT ? sizeof(Stmt) : sizeof(Dbc));
    if (type == SQL_HANDLE_STMT) ((Stmt *)*out)->dbc = in;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE h)
{
    if (type == SQL_HANDLE_STMT) closeCursor(h);
    free(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeStmt(SQLHSTMT h, SQLUSMALLINT option)
{
    if (option == SQL_CLOSE) closeCursor(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLCloseCursor(SQLHSTMT h) { closeCursor(h); return SQL_SUCCESS; }
SQLRETURN SQL_API SQLSetEnvAttr(SQLHENV h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLSetConnectAttr(SQLHDBC h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLSetStmtAttr(SQLHSTMT h, SQLINTEGER a, SQLPOINTER v, SQLINTEGER l) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLDisconnect(SQLHDBC h) { return SQL_SUCCESS; }
SQLRETURN SQL_API SQLMoreResults(SQLHSTMT h) { return SQL_NO_DATA; }
SQLRETURN SQL_API SQLRowCount(SQLHSTMT h, SQLLEN *n) { *n = -1; return SQL_SUCCESS; }
SQLRETURN SQL_API SQLNumResultCols(SQLHSTMT h, SQLSMALLINT *n) { *n = ((Stmt *)h)->ncol; return SQL_SUCCESS; }

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC h, SQLHWND w, SQLCHAR *in, SQLSMALLINT inLen, SQLCHAR *out,
                                   SQLSMALLINT outMax, SQLSMALLINT *outLen, SQLUSMALLINT completion)
{
    Dbc *c = h;
    char cs[4096], *p;
    snprintf(cs, sizeof cs, "%.*s", inLen == SQL_NTS ? (int)strlen((char *)in) : inLen, (char *)in);
    c->delim = strcasestr(cs, "FMT=TabDelimited") ? '\t' : ',';
    for (p = cs; p && strncasecmp(p, "Dbq=", 4); p = strchr(p, ';') ? strchr(p, ';') + 1 : NULL) ;
    if (!p) return fail(h, "HY000", "Dbq= (the folder) is missing from the connection string", "");
    snprintf(c->dir, sizeof c->dir, "%.*s", (int)strcspn(p + 4, ";"), p + 4);
    if (out && outMax > 0) snprintf((char *)out, outMax, "%s", cs);
    if (outLen) *outLen = strlen(cs);
    return SQL_SUCCESS;
}

/* Asked only for SQL_DRIVER_ODBC_VER, which tells Mono to use ODBC 3 calls. */
SQLRETURN SQL_API SQLGetInfo(SQLHDBC h, SQLUSMALLINT type, SQLPOINTER v, SQLSMALLINT max, SQLSMALLINT *len)
{
    if (type != SQL_DRIVER_ODBC_VER) return fail(h, "HY096", "information type not given by this driver", "");
    if (v && max > 0) snprintf(v, max, "03.00");
    if (len) *len = 5;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT h, SQLCHAR *sql, SQLINTEGER len)
{
    Stmt *s = h;
    char q[4096], file[512], path[4700], *p;
    int header = 0;
    closeCursor(s);
    snprintf(q, sizeof q, "%.*s", len == SQL_NTS ? (int)strlen((char *)sql) : (int)len, (char *)sql);
    if (!(p = strcasestr(q, " from "))) return fail(h, "42000", "only SELECT * FROM [file] is read: ", q);
    p += 6 + strspn(p + 6, " ");
    if (*p == '[') p++;
    snprintf(file, sizeof file, "%.*s", (int)strcspn(p, "] ;"), p);
    s->delim = s->dbc->delim;
    if (!readSchema(s, file, &header)) return fail(h, "42S02", "schema.ini names no columns for ", file);
    snprintf(path, sizeof path, "%s/%s", s->dbc->dir, file);
    if (!(s->text = readAll(path))) return fail(h, "42S02", "cannot open ", path);
    s->line = malloc(sizeof(char *) * (strlen(s->text) + 1));
    for (p = strtok(s->text, "\r\n"); p; p = strtok(NULL, "\r\n")) s->line[s->nline++] = p;
    s->cur = header - 1;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFetch(SQLHSTMT h)
{
    Stmt *s = h;
    if (++s->cur >= s->nline) return SQL_NO_DATA;
    char *p = s->line[s->cur];
    for (int i = 0; i < s->ncol; i++) {
        s->fld[i] = p; s->off[i] = 0;
        if (p && (p = strchr(p, s->delim))) *p++ = 0;
    }
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLColAttribute(SQLHSTMT h, SQLUSMALLINT col, SQLUSMALLINT field, SQLPOINTER str,
                                  SQLSMALLINT max, SQLSMALLINT *strLen, SQLLEN *num)
{
    Stmt *s = h;
    if (col < 1 || col > s->ncol) return fail(h, "07009", "no such column", "");
    const char *v = field == SQL_DESC_NAME ? s->name[col - 1] : "";
    if (num) *num = field == SQL_DESC_CONCISE_TYPE ? s->type[col - 1] : 0;    /* SQL_DESC_UNSIGNED: 0 */
    if (str && max > 0) snprintf(str, max, "%s", v);
    if (strLen) *strLen = strlen(v);
    return SQL_SUCCESS;
}

/* Code page 1252 at 0x80..0x9f; other bytes are the same in Unicode. */
static const unsigned short cp1252[32] = { 0x20ac, 0x81, 0x201a, 0x192, 0x201e, 0x2026, 0x2020, 0x2021,
    0x2c6, 0x2030, 0x160, 0x2039, 0x152, 0x8d, 0x17d, 0x8f, 0x90, 0x2018, 0x2019, 0x201c, 0x201d, 0x2022,
    0x2013, 0x2014, 0x2dc, 0x2122, 0x161, 0x203a, 0x153, 0x9d, 0x17e, 0x178 };

SQLRETURN SQL_API SQLGetData(SQLHSTMT h, SQLUSMALLINT col, SQLSMALLINT ctype, SQLPOINTER buf,
                             SQLLEN max, SQLLEN *ind)
{
    Stmt *s = h;
    if (col < 1 || col > s->ncol || s->cur < 0 || s->cur >= s->nline) return fail(h, "07009", "no such column", "");
    char *v = s->fld[col - 1];
    SQLLEN *off = &s->off[col - 1];
    if (*off < 0) return SQL_NO_DATA;
    if (!v || !*v) { *off = -1; if (ind) *ind = SQL_NULL_DATA; return SQL_SUCCESS; }
    if (ctype == SQL_C_SLONG) { *(SQLINTEGER *)buf = atol(v); if (ind) *ind = sizeof(SQLINTEGER); }
    else if (ctype == SQL_C_DOUBLE) { *(double *)buf = strtod(v, NULL); if (ind) *ind = sizeof(double); }
    else if (ctype == SQL_C_WCHAR) {                    /* in parts if it does not fit */
        SQLWCHAR *o = buf;
        SQLLEN left = strlen(v + *off), room = max / sizeof(SQLWCHAR) - 1, n = left < room ? left : room;
        for (SQLLEN i = 0; i < n; i++) {
            unsigned char b = v[*off + i];
            o[i] = b >= 0x80 && b < 0xa0 ? cp1252[b - 0x80] : b;
        }
        if (n >= 0) o[n] = 0;
        if (ind) *ind = left * sizeof(SQLWCHAR);
        if (n < left) {
            *off += n > 0 ? n : 0;
            fail(h, "01004", "String data, right truncated", "");
            return SQL_SUCCESS_WITH_INFO;
        }
    }
    else return fail(h, "HY003", "C type not read by this driver", "");
    *off = -1;
    return SQL_SUCCESS;
}

/* The driver manager reads a driver's messages through SQLError; each handle keeps its last one. */
SQLRETURN SQL_API SQLError(SQLHENV env, SQLHDBC dbc, SQLHSTMT stmt, SQLCHAR *state, SQLINTEGER *native,
                           SQLCHAR *msg, SQLSMALLINT max, SQLSMALLINT *len)
{
    Diag *d = stmt ? stmt : dbc ? dbc : env;
    if (!d->state[0]) return SQL_NO_DATA;
    strcpy((char *)state, d->state);
    if (native) *native = 0;
    if (msg && max > 0) snprintf((char *)msg, max, "%s", d->msg);
    if (len) *len = strlen(d->msg);
    d->state[0] = 0;
    return SQL_SUCCESS;
}
