/*
 * Handles a lost connection. In game scenes it closes both sockets, stops the battle and
 * translation services, and sends the player to ReconnectingScene, remembering where they were.
 * The login and empty scenes are left alone.
 */
using UnityEngine;

internal class HandleDisconnectCommand : ACommand
{
    public override void excute(object param = null)
    {
        if (Application.loadedLevelName == "ReconnectingScene")
        {
            return;
        }
        //doesn't need to reconnect
        if (Application.loadedLevelName != "LoginScene" && Application.loadedLevelName != "EmptyScene")
        {
            if (Application.loadedLevelName == "BattleScene")
            {
                // The kingdom tile under the screen point of the camera's position is saved in
                // MoveToTile.pos, so the camera's place can be restored after reconnecting.
                Vector3 pos = Camera.main.transform.position;
                Vector3 screenPos = Camera.main.WorldToScreenPoint(pos);
                TileVOWithK vo = GameObject.FindGameObjectWithTag("GlobalWorld").GetComponent<MouseListener>().getKindomTileByScreenPos(screenPos);
                if (vo != null)
                {
                    MoveToTile.pos = PositionUtil.tileWithKToPos(vo);
                }
            }
            if (BattleService.hasInstance())
            {
                BattleService.Instance.kill();
            }
            SocketWrapper.Instance.Close();
            SocketWrapperChat.Instance.Close();

            if (TranslateService.HasInstance)
            {
                TranslateService.GetInstance.Dispose();
            }

            // While a level is loading, the login info is cleared instead of switching scenes.
            if (Application.loadedLevelName != "LoadLevelScene")
            {
                // preSceneName tells the reconnect view which scene to return to.
                ReconnectingView.preSceneName = Application.loadedLevelName;
                Application.LoadLevel("ReconnectingScene");
            }
            else
            {
                LoginService.Instance.loginInfo = null;
            }
        }
    }
}
