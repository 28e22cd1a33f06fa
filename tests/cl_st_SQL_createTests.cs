/*
 * Checks the SQL text built by cl_st_SQL_create: each test inspects fragments of the returned
 * string, then feeds it to the T-SQL 160 parser to confirm it is syntactically valid.
 */
using System;
using System.IO;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SQLCreate;
using Xunit;

public class cl_st_SQL_createTests
{
    readonly cl_st_SQL_create sqlCreate = new cl_st_SQL_create();

    static void AssertParses(string sql)
    {
        // The true argument turns on quoted identifiers; syntax errors come back in the list
        // rather than as exceptions.
        new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
        Assert.Empty(errors);
    }

    [Fact]
    public void StaffListIsForToday()
    {
        string sql = sqlCreate.stSQL();

        Assert.Contains("t.PlanDate = '" + DateTime.Now.ToString("yyyy/MM/dd") + "'", sql);
        Assert.EndsWith("order by mkana", sql);
        AssertParses(sql);
    }

    [Theory]
    [InlineData("1", "shop_id <> '3'")]
    [InlineData("2", "shop_id = '2'")]
    [InlineData("3", "shop_id = '3'")]
    public void ShopListFiltersByCode(string code, string condition)
    {
        string sql = sqlCreate.spSQL(code);

        Assert.Contains("where del_flg = '0' and " + condition, sql);
        AssertParses(sql);
        Assert.Equal("", sqlCreate.spSQL("4"));
    }

    [Fact]
    public void OrderSearchTakesAppendedConditions()
    {
        string sql = sqlCreate.searchSQL();

        // The trailing space lets a caller append "and ..." directly, as the next line does.
        Assert.EndsWith("FROM trnOrder t where sp_name <> 'ピアニッシモ' ", sql);
        AssertParses(sql + "and state = '受付'");
    }
}
