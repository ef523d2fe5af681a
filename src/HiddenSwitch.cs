/*
 * Using this object opens a hidden passage. It looks up six blocks by name and does nothing unless
 * all six are found. It then shows a message, deactivates all six blocks and plays the unlock
 * sound.
 */
using UnityEngine;

public class HiddenSwitch : MonoBehaviour, IFActioner {

    public int idxMessage = -11;

    public void wigoAction() {
        // Find only returns active objects, so once the blocks are deactivated any later use stops
        // at the first null check.
        GameObject block1 = GameObject.Find("block1"); 
        GameObject block2 = GameObject.Find("block2");  
        GameObject block3 = GameObject.Find("block3");
        GameObject block4 = GameObject.Find("block4");
        GameObject block5 = GameObject.Find("block5");
        GameObject block6 = GameObject.Find("block6");

        if (block1 == null)
        {
            return;
        }
        if (block2 == null)
        {
            return;
        }
        if (block3 == null)
        {
            return;
        }
        if (block4 == null)
        {
            return;
        }
        if (block5 == null)
        {
            return;
        }
        if (block6 == null)
        {
            return;
        }

        // message. 
        TextItems.txt.setId(idxMessage);

        MsgText.msg.show(TextItems.txt.text);

        block1.SetActive(false);
        block2.SetActive(false);
        block3.SetActive(false);
        block4.SetActive(false);
        block5.SetActive(false);
        block6.SetActive(false);

        SoundEffects.Instance.PlayUnlock1();

    }

}
