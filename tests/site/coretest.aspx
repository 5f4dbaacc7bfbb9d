<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
// Test page, copied into the test site only: calls the core members that no page of the site calls,
// as a caller would, and prints what they return. "op" names the call; the other query values are its arguments.
int Int(string name)
{
    return int.Parse(Request.QueryString[name] ?? "0");
}

core.HouseInfo Entity()
{
    core.HouseInfo entity = new core.HouseInfo();
    entity.ID = Int("id");
    entity.Type = (byte)Int("type");
    entity.UserID = Int("user");
    entity.AreaID = Int("area");
    entity.HtID = 1;
    entity.Addr = Request.QueryString["addr"];
    entity.Square = 50;
    entity.Price = Int("price");
    entity.LinkMan = Request.QueryString["linkman"];
    return entity;
}

string Row(DataRow row)
{
    return row == null ? "null" : row["Addr"] + "|" + row["Price"] + "|" + row["Area_ID"] + "|" + row["LinkMan"];
}

void Column(DataTable table, string column)
{
    foreach (DataRow row in table.Rows)
        Response.Write(row[column] + ";");
}
</script>
<%
string sql = Request.QueryString["sql"];
switch (Request.QueryString["op"])
{
    case "rentSell.Add": Response.Write(core.rentSell.Add(Entity())); break;
    case "sell.GetHouseDetail": Response.Write(Row(core.sell.GetHouseDetail(Int("id"), Int("user")))); break;
    case "sell.Update": Response.Write(core.sell.Update(Entity())); break;
    case "sell.GetmyHouseList": Column(core.sell.GetmyHouseList((byte)Int("type"), Request.QueryString["user"], 10), "Addr"); break;
    case "need.Add": Response.Write(core.need.Add(Entity())); break;
    case "need.GetNeedDetail": Response.Write(Row(core.need.GetNeedDetail(Int("id"), Int("user")))); break;
    case "need.Update": Response.Write(core.need.Update(Entity())); break;
    case "Hezu.GetHouseDetail": Response.Write(Row(core.Hezu.GetHouseDetail(Int("id"), Int("user")))); break;
    case "Hezu.Update": Response.Write(core.Hezu.Update(Entity())); break;
    case "utility.GetAreaList": Column(core.utility.GetAreaList(), "Area_Name"); break;
    case "utility.GetHouseTypeList": Column(core.utility.GetHouseTypeList(), "Ht_Name"); break;
    case "manage.Login": Response.Write(core.manage.Login(Request.QueryString["name"], Request.QueryString["pass"])); break;
    case "myDb.ExecuteSql": core.myDb.ExecuteSql(sql); break;
    case "myDb.ExecuteSqlWithTransaction": core.myDb.ExecuteSqlWithTransaction(sql); break;
    case "myDb.DataSet": Column(core.myDb.DataSet(sql).Tables[0], "Area_Name"); break;
    case "myDb.DataSet.ref":
        DataSet ds = new DataSet();
        core.myDb.DataSet(sql, ref ds);
        Column(ds.Tables[0], "Area_Name");
        break;
    case "myDb.DataView":
        foreach (DataRowView view in core.myDb.DataView(sql))
            Response.Write(view["Area_Name"] + ";");
        break;
    case "myDb.DataReader":
        // var: in a page, System.Data.OleDb.OleDbDataReader names both System.Data's class and core's
        var reader = core.myDb.DataReader(sql);
        while (reader.Read())
            Response.Write(reader["Area_Name"] + ";");
        reader.Close();
        break;
    case "myDb.DataReader.ref":
        var refReader = false ? core.myDb.DataReader(sql) : null;
        core.myDb.DataReader(sql, ref refReader);
        while (refReader.Read())
            Response.Write(refReader["Area_Name"] + ";");
        refReader.Close();
        break;
}
%>
