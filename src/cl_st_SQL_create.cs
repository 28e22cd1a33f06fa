using System;
using System.Linq;

namespace SQLCreate
{
    public class cl_st_SQL_create
    {
        /// <summary>
        /// Builds a staff list: people with a trnAttend row planned for today, unioned with people
        /// flagged attend = '1' and not deleted. UNION drops duplicate rows, and the order by uses
        /// the first branch's alias mkana, which also sorts the second branch's kana column.
        /// </summary>
        public string   stSQL  ()
        {
            string  SQLst = "";

            // The "/" in a .NET custom format is the culture's date separator, so the literal
            // compared with PlanDate depends on the current culture.
            string daystr = DateTime.Now.ToString("yyyy/MM/dd");

            SQLst +=  "select m.ID id, Rtrim(t.Name) as tName, m.name1_kana as mkana ";
            SQLst +=  "from trnAttend t, mstGirlsInfo m ";
            SQLst +=  "where t.staff = m.id and m.st_flg = 'スタッフ' and t.PlanDate = '" + daystr + "' ";
            SQLst +=  " UNION select id,name1, name1_kana from mstGirlsInfo where attend = '1'  and st_flg = 'スタッフ' and del_flg <> '1' ";
            SQLst +=  " order by mkana";
            return SQLst;
        }

        /// <summary>
        /// Picks a shop query by sp_nm: "1" lists undeleted shops except id '3', "2" and "3" return
        /// that one shop with its type; any other value, null included, returns an empty string.
        /// </summary>
        public string spSQL(string    sp_nm )
        {
            string outStr = "";

            if (sp_nm == "1")
            {
                outStr = "SELECT shop_name FROM mstShop ";
                outStr += "where del_flg = '0' and shop_id <> '3' ";
                outStr += "order by shop_id";
            }

            if (sp_nm == "2")
            {
                outStr = "SELECT shop_name, type FROM mstShop ";
                outStr += "where del_flg = '0' and shop_id = '2' ";
                outStr += "order by shop_id";
            }

            if (sp_nm == "3")
            {
                outStr = "SELECT shop_name, type FROM mstShop ";
                outStr += "where del_flg = '0' and shop_id = '3' ";
                outStr += "order by shop_id";
            }

            return outStr;
        }

        public string searchSQL()
        {
            string SQLst = "";

            // Correlated subqueries below turn course, driver and creator ids into names;
            // substring takes three characters of od_id starting at position 6.
            SQLst =  "SELECT od_id, ct_id, state 状態, substring(od_id, 6, 3) No, sp_name 店舗, ";
            // Null address parts become empty strings so one null part does not null the whole
            // address.
            SQLst +=  "od_chk 確認, od_chk_time 確認時間, c_name 顧客名, IsNull(address1, '') + IsNull(address2, '') + ' ' + IsNull(address3, '') 住所, ";
            SQLst +=  "tel1 電話１, tel2 電話２, girl_name 女の子, designation 指名, (select name1 from mstPrice where id = course and type = 'cs' and del_flg = '0') コース, ";
            SQLst +=  "start_time 開始, end_time 終了, (select name1 from mstGirlsInfo g where t.dr_send = g.id ) 送り, (select name1 from mstGirlsInfo g where t.dr_pickup = g.id ) 迎え, traffic_exp 交通費, total_price 金額, info_order 情報, info_memo メモ, (select name1 from mstGirlsInfo g where t.create_usr = g.id ) 受付者 ";
            SQLst +=  "FROM trnOrder t where ";
            // The text ends inside the where clause with no order by, so anything appended
            // continues the filter.
            SQLst +=  "sp_name <> 'ピアニッシモ' ";

            return SQLst;
        }
    }
}
