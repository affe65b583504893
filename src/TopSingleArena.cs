/*
 * Holds one leaderboard row's tag, nickname and points, read either from a server object or from a
 * SmartFox user and a point count.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class TopSingleArena
{
    private ISFSObject playerData;
    private string _playerTag;
    private string _nickname;
    private int _point;

    public TopSingleArena(ISFSObject playerData)
    {
        this.playerData = playerData;
        _playerTag = this.playerData.GetUtfString("sa_playertag");
        _nickname = this.playerData.GetUtfString("sa_nickname");
        _point = this.playerData.GetInt("sa_point");
    }

    /// <summary>
    /// Here playerData is a new empty object and the tag is the user's Name.
    /// </summary>
    public TopSingleArena(User user, int point)
    {
        playerData = SFSObject.NewInstance();
        _playerTag = user.Name;
        _nickname = UserController.getUserNickname(user);
        _point = point;
    }

    public string playerTag
    {
        get { return _playerTag; }
    }

    public string nickname
    {
        get { return _nickname; }
    }
    public int point
    {
        get { return _point; }
    }
}
