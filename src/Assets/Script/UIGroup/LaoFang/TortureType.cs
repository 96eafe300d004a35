//牢房折磨方式：服务器 torture_type 的值（0 未折磨，-1 重新设置）
public enum TortureType
{
    Mining = 1, //挖矿 cmd=miner
    Throw = 2,  //驱不列 cmd=experienceCatch
    Whip = 3,   //鞭打 cmd=goldcatch
}
