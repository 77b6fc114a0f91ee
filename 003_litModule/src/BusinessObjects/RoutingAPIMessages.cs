namespace lit.Module.BusinessObjects
{

}
