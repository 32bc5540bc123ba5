 /*
  * Binds MapperBase to ClientAccountMarginDTO, passing the injected map to the base, or a new
  * ClientAccountMarginMap when the argument is null or left out.
  */
 using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
 using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
 using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
 using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

 namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class ClientAccountMarginMapper : MapperBase<ClientAccountMarginDTO>   
{
    public ClientAccountMarginMapper(IMap<ClientAccountMarginDTO> clientAccountMarginMap = null) 
        : base(clientAccountMarginMap ?? new ClientAccountMarginMap())
    {
    }

   
}
