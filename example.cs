/*
 * Prints the staff, shop and search queries, appending one condition to the search.
 */
#:project src/SQLCreate.csproj
using SQLCreate;

var sqlCreate = new cl_st_SQL_create();
Console.WriteLine(sqlCreate.stSQL());
Console.WriteLine(sqlCreate.spSQL("1"));
Console.WriteLine(sqlCreate.spSQL("3"));
Console.WriteLine(sqlCreate.searchSQL() + "and state = '受付'");
