/*
 * Gives each connecting client a player avatar: on connect the client sends a CreateAvatarMessage,
 * and the server handler instantiates avatarSpwan's first prefab, copies the message name into
 * Avatar.playerName and binds the object to that connection.
 */
using System.Collections.Generic;
using System.Linq;
using Mirror;
using UnityEngine;

public class CustomNetworkManager : NetworkManager
{
    public List<GameObject> avatarSpwan = new List<GameObject>();
    
    void Awake(){
        // Null slots in the list are skipped so only real prefabs get registered.
        foreach (var obj in avatarSpwan.Where(t => t != null))
        {
            NetworkClient.RegisterPrefab(obj);
        }

        Debug.Log("RegisterPrefab");
    }
    
    public override void OnStartServer() {
    	base.OnStartServer();
    	NetworkServer.RegisterHandler<CreateAvatarMessage>(OnCreateCharacter);
    } 

    public override void OnStartClient()
    {
	    base.OnStartClient();
	    EventHandler.StartClient();
    }

    public override void OnClientConnect()
    {
	    base.OnClientConnect();
	    //先发送给服务器Avatar信息
	    CreateAvatarMessage createCharacterMessage = new CreateAvatarMessage
	    {
		    name = "SimplePlayer" //任何类型Avatar
	    };
	    NetworkClient.Send(createCharacterMessage);
    }

    /// <summary>
    /// Always spawns the first prefab whatever name arrives; an empty avatarSpwan throws.
    /// </summary>
    void OnCreateCharacter(NetworkConnectionToClient conn, CreateAvatarMessage message)
    {
	    //然后服务器根据Prefab生成Avatar
	    GameObject player = Instantiate(avatarSpwan[0]);
	    player.GetComponent<Avatar>().playerName = message.name;
	    //生成AvatarObj，然后与Connect对应。
	    NetworkServer.AddPlayerForConnection(conn, player);
    }
}
