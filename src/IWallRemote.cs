/*
 * Declares remote operations on walls: reading and creating walls, lucky-draw models, items and
 * winners, wall members, skins, shake rounds, module permissions and control menus. Every member
 * returns its result directly rather than as a Task. Paged lookups take a page number and a page
 * size.
 */
using SignIn.Entity;
using System;
using System.Collections.Generic;

namespace SignIn.Remote.Interface
{
    public interface IWallRemote
    {
        CLWall GetRemoteWall(string id);

        CLWall GetRemoteWallNeedUpdate(string id, Action<CLWall> ac);
        SOAResponse<string> CreateWall(CLWall wall);

        SOAResponse<List<CLWall>> GetAll(int pageId, int pageSize);
        List<CLWall> GetRemoteAllWalls(Action ac);

        /// <summary>
        /// Lucky-draw lookups take the wall id as a string, while items are addressed by a numeric
        /// item id within that wall.
        /// </summary>
        CLLuckyModel GetRemoteLuckyModel(string id);
        LuckyItem GetRemoteLuckyItem(string wallId, long itemId);
        /// <summary>
        /// Along with paging, member lookups take a userType filter and an updateTime.
        /// </summary>
        List<CLPerson> GetWallPerson(string wallId, int userType, int page, int pageSize, DateTime updateTime);
        long GetWallPersonCount(string wallId);
        List<CLLuckyWinner> GetLuckyWinnerList(string wallId, int page, int pageSize, Action ac);
        CLWallSkin GetRemoteWallSkin(long skinId);
        long DeleteRemoteWinner(string[] winnerList);
        long UpdateRemoteWinner(CLLuckyWinner one);

        long UploadWinner(List<CLLuckyWinner> winnerList);
        long DeleteOneWinner(string userId, string luckyitemId);

        LibListReturn<ShakeUser> GetTopShakeUserList(string wallId, long itemId, long topn, bool needCount, int timeout);
        /// <summary>
        /// ShakeReady and ShakeStart both address one lucky item by wallId and itemId.
        /// </summary>
        long ShakeReady(string wallId, long itemId);
        ShakeState ShakeStart(string wallId, long itemId);

        List<FunModuleAuthInfo> GetFunModuleAuthInfo(string wallId);
        List<ControlFunMenu> GetWallControlFunMenus(string wallId);
        List<ControlItem> GetWallControlItems(string wallId, string moduleName, string id);
    }
}
