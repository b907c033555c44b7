using Mirror;

public struct CreateAvatarMessage : NetworkMessage
{
    public string name;
}
