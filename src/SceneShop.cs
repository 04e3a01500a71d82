/*
 * While enabled, the shop calls PushBanners and then requests a smart banner at the top; on
 * disable it calls PopBanners, pairing the two calls. Each frame it refreshes the gem equip icons
 * under Shop_Window/Status_Plate/Gem_Root.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class SceneShop : MonoBehaviour 
{
    void OnEnable()
    {        
		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.PushBanners();

		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.RequestBanner(
		    // iPhone
		    "<SHOP_BANNER_AD_UNIT_ID_IPHONE>",
		    // iPad
		    "<SHOP_BANNER_AD_UNIT_ID_IPAD>",
		    AdSize.SmartBanner, AdPosition.Top);
		
		//----------------------------
		// 画面の初期化処理
		//----------------------------
		Transform root = transform.FindChild("Shop_Window");
		Transform statusPlate = root.FindChild("Status_Plate");
		
		// 装備のアイコンを変更するため保存しておく
		transGemRoot = statusPlate.FindChild("Gem_Root");
    }

    void OnDisable()
    {
		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.PopBanners();
	}
    
    /// <summary>
    /// Update depends on OnEnable having found Gem_Root, which Unity runs first for an enabled
    /// component.
    /// </summary>
    void Update()
    {
		//----------------------------
		// ジェムのアイコンを更新する
		//----------------------------
		Gem.SetEquipIcon(transGemRoot);
    }

    private Transform transGemRoot;
}
