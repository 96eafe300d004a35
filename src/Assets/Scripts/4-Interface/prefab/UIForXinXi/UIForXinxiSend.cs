/*
 * Shows a mail record's name and sender id in the inherited group.
 */
using UnityEngine;

public class UIForXinxiSend : UIForFriend_Email_Group
{
    public void SetGroup(NetXinXi.dataMailList1 Infro)
    {
        SetInFo(Infro.name, Infro.sender_id);
    }
}
