/*
 * Fills a gem inventory plate in a scrolling list. UpdateItem maps the scroll index through the
 * parent's GemItemFillter ids to an inventory id. UpdatePlate, which can also be called on any
 * plate object, writes that id into the PlayMaker FSM. It then fills the icon, name, value text
 * and enhancement slots from the Gem data and the Google2u tables, in Japanese or US text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using Google2u;

public class InfiniteScrollItemShop : UIBehaviour, IItem
{
    public static void UpdatePlate(GameObject go, int inventoryID)
    {
        int gemId = inventoryID;
        // Inventory ids at or above Gem.Count() leave the plate unchanged.
        if (gemId >= Gem.Count())
        {
            return;
        }

        Gem.State state = Gem.GetGemDataState(gemId);
        PlayMakerFSM fsm = go.GetComponent<PlayMakerFSM>();
        fsm.FsmVariables.GetFsmInt("INVENTORY_ID").Value = gemId;

        int itemId = Gem.GetGemDataItemID(gemId);
        GemItemDataRow gemItemData = GemItemData.Instance.Rows[itemId];
        TextGemItemRow textGem = TextGemItem.Instance.Rows[itemId];

        Transform plate = go.transform.GetChild(0);
        Image img_icon = plate.GetChild(1).GetComponent<Image>();

        // Child 1 marks equipped gems and child 2 marks new ones. The new state is reset right
        // after, so the badge shows only on the first fill after a gem becomes new.
        go.transform.GetChild(1).gameObject.SetActive(state == Gem.State.EQUIP);
        go.transform.GetChild(2).gameObject.SetActive(state == Gem.State.NEW);
        if (state == Gem.State.NEW)
        {
            Gem.SetGemState(gemId, Gem.State.NONE);            
        }

        Object icon_obj = Resources.Load("GemIcons/" + gemItemData._GEM_ICON);
        Texture2D icon_texture = icon_obj as Texture2D;

        img_icon.sprite = Sprite.Create(icon_texture, new Rect(0, 0, icon_texture.width, icon_texture.height), Vector2.zero);

        int value = Gem.GetGemDataAbility(gemId, Gem.ABILITY_DATA_ID.VALUE);

        Text name = plate.GetChild(0).GetComponent<Text>();
        Text plusstr = plate.GetChild(2).GetChild(0).GetComponent<Text>();

        if (GameData.GetLangueage() == SystemLanguage.Japanese)
        {
            name.text = textGem._TEXT_NAME_JP;
            plusstr.text = textGem._TEXT_COMMENT_JP + value + textGem._TEXT_COMMENT2_JP;
        }
        else
        {
            name.text = textGem._TEXT_NAME_US;
            plusstr.text = textGem._TEXT_COMMENT_US + value + textGem._TEXT_COMMENT2_US;
        }

        int slotNum = Gem.GetGemDataSlotNum(gemId);
        int enhanceCount = Gem.GetGemDataEnhanceCount(gemId);

        // Slot objects are plate children 3 to 5, and only the first slotNum are shown. A shown
        // slot at or past enhanceCount uses enhancement row 0.
        for (int i = 0; i < 3; ++i)
        {
            Transform slot = plate.GetChild(3 + i);
            if (i < slotNum)
            {
                slot.gameObject.SetActive(true);
                Text slotText = slot.GetChild(0).GetComponent<Text>();
                int enhanceId = 0;
                if (i < enhanceCount)
                {
                    enhanceId = Gem.GetGemDataEnhance(gemId, i);
                }
                TextGemEnhanceRow enhanceText = TextGemEnhance.Instance.Rows[enhanceId];
                if (GameData.GetLangueage() == SystemLanguage.Japanese)
                {
                    slotText.text = enhanceText._TEXT_COMMENT_JP;
                }
                else
                {
                    slotText.text = enhanceText._TEXT_COMMENT_US;
                }
            }
            else
            {
                slot.gameObject.SetActive(false);
            }
        }
    }

    public void UpdateItem (int id) {

        GemItemFillter gem_item_filter = transform.parent.GetComponent<GemItemFillter>();
        int itemCount = gem_item_filter.ids.Count;

        // Scroll indexes past the filtered list are ignored.
        if(id >= itemCount)
            return;

        id = gem_item_filter.ids[id];

        UpdatePlate(gameObject, id);
    }
}
