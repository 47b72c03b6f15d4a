/*
 * Declares callback signatures taking an Alarm, a list of HubUser entries, or a page number and
 * page size.
 */
using System.Collections.Generic;
using DaldaTra;
using DaldaTra.AlarmsManagement;
using DaldaTra.Hubs;

namespace ValteTra.Forms.ParentForms
{
    public delegate void dlg_ShowAlarmProcessor(Alarm alert);
    public delegate void dlg_SynchronizeStatus(List<HubUser> hubUsers);
    public delegate void dlg_PagingMethod(int pagenum, int pagesize);

}
